namespace Evvinor.SAT.Servico.Envio
{
    using System.Xml.Serialization;

    /// <comentarios>
    /// Identificação do Destinatário do CF-e
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("envCFeCFeInfCFeDest")]
    public partial class SatRecipient
    {
        #region Private Fields

        private bool _shouldSerializeItemElementName;

        private string _item;

        private ItemChoiceType _itemElementName;

        private string _xNome;

        private static System.Xml.Serialization.XmlSerializer serializer;

        #endregion Private Fields

        #region Properties

        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item { get => _item; set => _item = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName { get => _itemElementName; set { _itemElementName = value; _shouldSerializeItemElementName = true; } }

        public string xNome { get => _xNome; set => _xNome = value; }

        private static System.Xml.Serialization.XmlSerializer Serializer => serializer ?? (serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(SatRecipient)));

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Serializes current SatRecipient object into an XML document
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
        /// Converts the serialized XML document in a SatRecipient object
        /// </summary>
        /// <param Name="input">String XML document</param>
        /// <param Name="obj">Output SatRecipient object</param>
        /// <param Name="exception">Output Exception value if deserialize failed</param>
        /// <returns>True if deserialize successful</returns>
        public static bool Deserialize(string input, out SatRecipient obj, out System.Exception exception)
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

        public static bool Deserialize(string input, out SatRecipient obj) => Deserialize(input, out obj, out System.Exception _);

        /// <summary>
        /// Converts the serialized XML document in a SatRecipient object
        /// </summary>
        /// <param Name="input">String XML document</param>
        /// <returns>SatRecipient object</returns>
        public static SatRecipient Deserialize(string input)
        {
            var stringReader = default(System.IO.StringReader);
            try
            {
                stringReader = new System.IO.StringReader(input);
                return ((SatRecipient)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally
            {
                stringReader?.Dispose();
            }
        }

        /// <summary>
        /// Converts the XML stream in a SatRecipient object
        /// </summary>
        /// <param Name="s">XML stream</param>
        /// <returns>SatRecipient object</returns>
        public static SatRecipient Deserialize(System.IO.Stream s) => (SatRecipient)Serializer.Deserialize(s);

        /// <summary>
        /// Serializes current SatRecipient object into file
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
        /// Serializes current SatRecipient object into file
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
        /// Deserializes workflow markup into an SatRecipient object
        /// </summary>
        /// <param Name="fileName">string xml file to load and deserialize</param>
        /// <param Name="obj">Output SatRecipient object</param>
        /// <param Name="exception">output Exception value if deserialize failed</param>
        /// <returns>True if this file is deserialized successfully; otherwise, false</returns>
        public static bool LoadFromFile(string fileName, out SatRecipient obj, out System.Exception exception)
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

        public static bool LoadFromFile(string fileName, out SatRecipient obj) => LoadFromFile(fileName, out obj, out System.Exception _);

        /// <summary>
        /// Deserializes xml markup from file into an SatRecipient object
        /// </summary>
        /// <param Name="fileName">string xml file to load and deserialize</param>
        /// <returns>Output SatRecipient object</returns>
        public static SatRecipient LoadFromFile(string fileName)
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

        public virtual bool ShouldSerializeItemElementName() =>
            _shouldSerializeItemElementName || _itemElementName != default(ItemChoiceType);

        public virtual bool ShouldSerializeItem() => !string.IsNullOrEmpty(Item);

        public virtual bool ShouldSerializexNome() => !string.IsNullOrEmpty(xNome);

        #endregion Public Methods
    }
}
