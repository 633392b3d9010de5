namespace Evvinor.SAT.Servico.Envio
{
    using System.Xml.Serialization;

    /// <comentarios>
    /// Dados dos itens da venda do CF-e
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("envCFeCFeInfCFeDet")]
    public partial class SaleItem
    {
        #region Private Fields

        private envCFeCFeInfCFeDetProd _prod;
        private envCFeCFeInfCFeDetImposto _imposto;
        private string _infAdProd;
        private string _nItem;

        private static System.Xml.Serialization.XmlSerializer serializer;

        #endregion Private Fields

        #region Public Constructors

        public SaleItem()
        {
            _imposto = new envCFeCFeInfCFeDetImposto();
            _prod = new envCFeCFeInfCFeDetProd();
        }

        #endregion Public Constructors

        #region Properties

        [System.Xml.Serialization.XmlElementAttribute("prod")]
        public envCFeCFeInfCFeDetProd Product { get => _prod; set => _prod = value; }

        public envCFeCFeInfCFeDetImposto imposto { get => _imposto; set => _imposto = value; }

        public string infAdProd { get => _infAdProd; set => _infAdProd = value; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nItem { get => _nItem; set => _nItem = value; }

        private static System.Xml.Serialization.XmlSerializer Serializer => serializer ?? (serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(SaleItem)));

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Serializes current SaleItem object into an XML document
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
        /// Converts the serialized XML document in a SaleItem object
        /// </summary>
        /// <param Name="input">String XML document</param>
        /// <param Name="obj">Output SaleItem object</param>
        /// <param Name="exception">Output Exception value if deserialize failed</param>
        /// <returns>True if deserialize successful</returns>
        public static bool Deserialize(string input, out SaleItem obj, out System.Exception exception)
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

        public static bool Deserialize(string input, out SaleItem obj) => Deserialize(input, out obj, out System.Exception _);

        /// <summary>
        /// Converts the serialized XML document in a SaleItem object
        /// </summary>
        /// <param Name="input">String XML document</param>
        /// <returns>SaleItem object</returns>
        public static SaleItem Deserialize(string input)
        {
            var stringReader = default(System.IO.StringReader);
            try
            {
                stringReader = new System.IO.StringReader(input);
                return ((SaleItem)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally
            {
                stringReader?.Dispose();
            }
        }

        /// <summary>
        /// Converts the XML stream in a SaleItem object
        /// </summary>
        /// <param Name="s">XML stream</param>
        /// <returns>SaleItem object</returns>
        public static SaleItem Deserialize(System.IO.Stream s) => (SaleItem)Serializer.Deserialize(s);

        /// <summary>
        /// Serializes current SaleItem object into file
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
        /// Serializes current SaleItem object into file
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
        /// Deserializes workflow markup into an SaleItem object
        /// </summary>
        /// <param Name="fileName">string xml file to load and deserialize</param>
        /// <param Name="obj">Output SaleItem object</param>
        /// <param Name="exception">output Exception value if deserialize failed</param>
        /// <returns>True if this file is deserialized successfully; otherwise, false</returns>
        public static bool LoadFromFile(string fileName, out SaleItem obj, out System.Exception exception)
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

        public static bool LoadFromFile(string fileName, out SaleItem obj) => LoadFromFile(fileName, out obj, out System.Exception _);

        /// <summary>
        /// Deserializes xml markup from file into an SaleItem object
        /// </summary>
        /// <param Name="fileName">string xml file to load and deserialize</param>
        /// <returns>Output SaleItem object</returns>
        public static SaleItem LoadFromFile(string fileName)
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

        /// <summary>
        /// Specifies whether the SaleItem::Product property should be serialized
        /// </summary>
        /// <returns>true if tag prod has been declared</returns>
        public virtual bool ShouldSerializeProduct() => _prod != null;

        /// <summary>
        /// Specifies whether the SaleItem::imposto property should be serialized
        /// </summary>
        /// <returns>true if tag imposto has been declared</returns>
        public virtual bool ShouldSerializeimposto() => _imposto != null;

        public virtual bool ShouldSerializeinfAdProd() => !string.IsNullOrEmpty(infAdProd);

        public virtual bool ShouldSerializenItem() => !string.IsNullOrEmpty(nItem);

        #endregion Public Methods
    }
}
