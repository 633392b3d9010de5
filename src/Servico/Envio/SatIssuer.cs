namespace Evvinor.SAT.Servico.Envio
{
    using System.Xml.Serialization;

    /// <comentarios>
    /// Identificação do Emitente do CF-e
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("envCFeCFeInfCFeEmit")]
    public partial class SatIssuer
    {
        #region Private Fields

        private string _cNPJ;
        private string _xNome;
        private string _xFant;
        private envCFeCFeInfCFeEmitEnderEmit _enderEmit;
        private string _ie;
        private string _im;
        private string _cRegTrib;
        private string _cRegTribISSQN;
        private string _indRatISSQN;

        private static System.Xml.Serialization.XmlSerializer serializer;

        #endregion Private Fields

        #region Public Constructors

        public SatIssuer() => _enderEmit = new envCFeCFeInfCFeEmitEnderEmit();

        #endregion Public Constructors

        #region Properties

        public string CNPJ { get => _cNPJ; set => _cNPJ = value; }

        public string xNome { get => _xNome; set => _xNome = value; }

        public string xFant { get => _xFant; set => _xFant = value; }

        public envCFeCFeInfCFeEmitEnderEmit enderEmit { get => _enderEmit; set => _enderEmit = value; }

        public string IE { get => _ie; set => _ie = value; }

        public string IM { get => _im; set => _im = value; }

        public string cRegTrib { get => _cRegTrib; set => _cRegTrib = value; }

        public string cRegTribISSQN { get => _cRegTribISSQN; set => _cRegTribISSQN = value; }

        public string indRatISSQN { get => _indRatISSQN; set => _indRatISSQN = value; }

        private static System.Xml.Serialization.XmlSerializer Serializer => serializer ?? (serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(SatIssuer)));

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Serializes current SatIssuer object into an XML document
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
        /// Converts the serialized XML document in a SatIssuer object
        /// </summary>
        /// <param Name="input">String XML document</param>
        /// <param Name="obj">Output SatIssuer object</param>
        /// <param Name="exception">Output Exception value if deserialize failed</param>
        /// <returns>True if deserialize successful</returns>
        public static bool Deserialize(string input, out SatIssuer obj, out System.Exception exception)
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

        public static bool Deserialize(string input, out SatIssuer obj) => Deserialize(input, out obj, out System.Exception _);

        /// <summary>
        /// Converts the serialized XML document in a SatIssuer object
        /// </summary>
        /// <param Name="input">String XML document</param>
        /// <returns>SatIssuer object</returns>
        public static SatIssuer Deserialize(string input)
        {
            var stringReader = default(System.IO.StringReader);
            try
            {
                stringReader = new System.IO.StringReader(input);
                return ((SatIssuer)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally
            {
                stringReader?.Dispose();
            }
        }

        /// <summary>
        /// Converts the XML stream in a SatIssuer object
        /// </summary>
        /// <param Name="s">XML stream</param>
        /// <returns>SatIssuer object</returns>
        public static SatIssuer Deserialize(System.IO.Stream s) => (SatIssuer)Serializer.Deserialize(s);

        /// <summary>
        /// Serializes current SatIssuer object into file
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
        /// Serializes current SatIssuer object into file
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
        /// Deserializes workflow markup into an SatIssuer object
        /// </summary>
        /// <param Name="fileName">string xml file to load and deserialize</param>
        /// <param Name="obj">Output SatIssuer object</param>
        /// <param Name="exception">output Exception value if deserialize failed</param>
        /// <returns>True if this file is deserialized successfully; otherwise, false</returns>
        public static bool LoadFromFile(string fileName, out SatIssuer obj, out System.Exception exception)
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

        public static bool LoadFromFile(string fileName, out SatIssuer obj) => LoadFromFile(fileName, out obj, out System.Exception _);

        /// <summary>
        /// Deserializes xml markup from file into an SatIssuer object
        /// </summary>
        /// <param Name="fileName">string xml file to load and deserialize</param>
        /// <returns>Output SatIssuer object</returns>
        public static SatIssuer LoadFromFile(string fileName)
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

        public virtual bool ShouldSerializeenderEmit() => !string.IsNullOrEmpty(_enderEmit?.Street);

        public virtual bool ShouldSerializeCNPJ() => !string.IsNullOrEmpty(CNPJ);

        public virtual bool ShouldSerializexNome() => !string.IsNullOrEmpty(xNome);

        public virtual bool ShouldSerializexFant() => !string.IsNullOrEmpty(xFant);

        public virtual bool ShouldSerializeIE() => !string.IsNullOrEmpty(IE);

        public virtual bool ShouldSerializeIM() => !string.IsNullOrEmpty(IM);

        public virtual bool ShouldSerializecRegTrib() => !string.IsNullOrEmpty(cRegTrib);

        public virtual bool ShouldSerializecRegTribISSQN() => !string.IsNullOrEmpty(cRegTribISSQN);

        public virtual bool ShouldSerializeindRatISSQN() => !string.IsNullOrEmpty(indRatISSQN);

        #endregion Public Methods
    }
}
