namespace Evvinor.SAT.Servico.Envio
{
    using System.Xml.Serialization;

    /// <comentarios>
    /// Identificação do Local de Entregado CF-e
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("envCFeCFeInfCFeEntrega")]
    public partial class DeliveryAddress
    {
        #region Private Fields

        private string _xLgr;
        private string _nro;
        private string _xCpl;
        private string _xBairro;
        private string _xMun;
        private string _uf;

        private static System.Xml.Serialization.XmlSerializer serializer;

        #endregion Private Fields

        #region Properties

        [System.Xml.Serialization.XmlElementAttribute("xLgr")]
        public string Street { get => _xLgr; set => _xLgr = value; }

        [System.Xml.Serialization.XmlElementAttribute("nro")]
        public string Number { get => _nro; set => _nro = value; }

        [System.Xml.Serialization.XmlElementAttribute("xCpl")]
        public string Complement { get => _xCpl; set => _xCpl = value; }

        public string xBairro { get => _xBairro; set => _xBairro = value; }

        [System.Xml.Serialization.XmlElementAttribute("xMun")]
        public string City { get => _xMun; set => _xMun = value; }

        public string UF { get => _uf; set => _uf = value; }

        private static System.Xml.Serialization.XmlSerializer Serializer => serializer ?? (serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(DeliveryAddress)));

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Serializes current DeliveryAddress object into an XML document
        /// </summary>
        /// <returns>string XML value</returns>
        public virtual string Serialize()
        {
            var streamReader = default(System.IO.StreamReader);
            var memoryStream = default(System.IO.MemoryStream);

            try
            {
                memoryStream = new System.IO.MemoryStream();
                var xs = new System.Xml.XmlWriterSettings
                {
                    Indent = false
                };
                var xmlTextWriter = System.Xml.XmlWriter.Create(memoryStream, xs);
                Serializer.Serialize(xmlTextWriter, this);
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                streamReader = new System.IO.StreamReader(memoryStream);
                return streamReader.ReadToEnd();
            }
            finally
            {
                streamReader?.Dispose();
                memoryStream?.Dispose();
            }
        }

        /// <summary>
        /// Converts the serialized XML document in a DeliveryAddress object
        /// </summary>
        /// <param Name="input">String XML document</param>
        /// <param Name="obj">Output DeliveryAddress object</param>
        /// <param Name="exception">Output Exception value if deserialize failed</param>
        /// <returns>True if deserialize successful</returns>
        public static bool Deserialize(string input, out DeliveryAddress obj, out System.Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = Deserialize(input);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool Deserialize(string input, out DeliveryAddress obj) => Deserialize(input, out obj, out System.Exception _);

        /// <summary>
        /// Converts the serialized XML document in a DeliveryAddress object
        /// </summary>
        /// <param Name="input">String XML document</param>
        /// <returns>DeliveryAddress object</returns>
        public static DeliveryAddress Deserialize(string input)
        {
            var stringReader = default(System.IO.StringReader);
            try
            {
                stringReader = new System.IO.StringReader(input);
                return ((DeliveryAddress)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally
            {
                stringReader?.Dispose();
            }
        }

        /// <summary>
        /// Converts the XML stream in a DeliveryAddress object
        /// </summary>
        /// <param Name="s">XML stream</param>
        /// <returns>DeliveryAddress object</returns>
        public static DeliveryAddress Deserialize(System.IO.Stream s) => (DeliveryAddress)Serializer.Deserialize(s);

        /// <summary>
        /// Serializes current DeliveryAddress object into file
        /// </summary>
        /// <param Name="fileName">Full path of outupt xml file</param>
        /// <param Name="exception">Output Exception value if failed</param>
        /// <returns>True if can serialize and save into file; otherwise, false</returns>
        public virtual bool SaveToFile(string fileName, out System.Exception exception)
        {
            exception = null;
            try
            {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Serializes current DeliveryAddress object into file
        /// </summary>
        /// <param Name="fileName">Full path of outupt xml file</param>
        public virtual void SaveToFile(string fileName)
        {
            var streamWriter = default(System.IO.StreamWriter);
            try
            {
                var xmlString = Serialize();
                var xmlFile = new System.IO.FileInfo(fileName);
                streamWriter = xmlFile.CreateText();
                streamWriter.WriteLine(xmlString);
                streamWriter.Close();
            }
            finally
            {
                streamWriter?.Dispose();
            }
        }

        /// <summary>
        /// Deserializes workflow markup into an DeliveryAddress object
        /// </summary>
        /// <param Name="fileName">string xml file to load and deserialize</param>
        /// <param Name="obj">Output DeliveryAddress object</param>
        /// <param Name="exception">output Exception value if deserialize failed</param>
        /// <returns>True if this file is deserialized successfully; otherwise, false</returns>
        public static bool LoadFromFile(string fileName, out DeliveryAddress obj, out System.Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out DeliveryAddress obj) => LoadFromFile(fileName, out obj, out System.Exception _);

        /// <summary>
        /// Deserializes xml markup from file into an DeliveryAddress object
        /// </summary>
        /// <param Name="fileName">string xml file to load and deserialize</param>
        /// <returns>Output DeliveryAddress object</returns>
        public static DeliveryAddress LoadFromFile(string fileName)
        {
            var file = default(System.IO.FileStream);
            var streamReader = default(System.IO.StreamReader);
            try
            {
                file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                streamReader = new System.IO.StreamReader(file);
                var xmlString = streamReader.ReadToEnd();
                streamReader.Close();
                file.Close();

                return Deserialize(xmlString);
            }
            finally
            {
                file?.Dispose();
                streamReader?.Dispose();
            }
        }

        public virtual bool ShouldSerializeStreet() => !string.IsNullOrEmpty(Street);

        public virtual bool ShouldSerializeNumber() => !string.IsNullOrEmpty(Number);

        public virtual bool ShouldSerializeComplement() => !string.IsNullOrEmpty(Complement);

        public virtual bool ShouldSerializexBairro() => !string.IsNullOrEmpty(xBairro);

        public virtual bool ShouldSerializeCity() => !string.IsNullOrEmpty(City);

        public virtual bool ShouldSerializeUF() => !string.IsNullOrEmpty(UF);

        #endregion Public Methods
    }
}
