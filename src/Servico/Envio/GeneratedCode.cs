using System.Xml.Serialization;

namespace Evvinor.SAT.Servico.Envio {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class envCFeCFeInfCFeDetProd {
    
    private string _cProd;
    
    private string _cEAN;
    
    private string _xProd;
    
    private string _nCM;
    
    private string _cEST;
    
    private string _cFOP;
    
    private string _uCom;
    
    private string _qCom;
    
    private string _vUnCom;
    
    private string _vProd;
    
    private string _indRegra;
    
    private string _vDesc;
    
    private string _vOutro;
    
    private string _vItem;
    
    private string _vRatDesc;
    
    private string _vRatAcr;
    
    private System.Collections.Generic.List<envCFeCFeInfCFeDetProdObsFiscoDet> _obsFiscoDet;
    
    private static System.Xml.Serialization.XmlSerializer serializer;
    
    public envCFeCFeInfCFeDetProd() {
        this._obsFiscoDet = new System.Collections.Generic.List<envCFeCFeInfCFeDetProdObsFiscoDet>();
    }

    /// <remarks/>
    public string cProd {
        get {
            return this._cProd;
        }
        set {
            this._cProd = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("cEAN")]
    public string GtinCode {
        get {
            return this._cEAN;
        }
        set {
            this._cEAN = value;
        }
    }

    /// <remarks/>
    public string xProd {
        get {
            return this._xProd;
        }
        set {
            this._xProd = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("NCM")]
    public string NcmCode {
        get {
            return this._nCM;
        }
        set {
            this._nCM = value;
        }
    }

    /// <remarks/>
    public string CEST {
        get {
            return this._cEST;
        }
        set {
            this._cEST = value;
        }
    }

    /// <remarks/>
    public string CFOP {
        get {
            return this._cFOP;
        }
        set {
            this._cFOP = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("uCom")]
    public string UnitOfMeasure {
        get {
            return this._uCom;
        }
        set {
            this._uCom = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("qCom")]
    public string Quantity {
        get {
            return this._qCom;
        }
        set {
            this._qCom = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("vUnCom")]
    public string UnitPrice {
        get {
            return this._vUnCom;
        }
        set {
            this._vUnCom = value;
        }
    }

    /// <remarks/>
    public string vProd {
        get {
            return this._vProd;
        }
        set {
            this._vProd = value;
        }
    }

    /// <remarks/>
    public string indRegra {
        get {
            return this._indRegra;
        }
        set {
            this._indRegra = value;
        }
    }

    /// <remarks/>
    public string vDesc {
        get {
            return this._vDesc;
        }
        set {
            this._vDesc = value;
        }
    }

    /// <remarks/>
    public string vOutro {
        get {
            return this._vOutro;
        }
        set {
            this._vOutro = value;
        }
    }

    /// <remarks/>
    public string vItem {
        get {
            return this._vItem;
        }
        set {
            this._vItem = value;
        }
    }

    /// <remarks/>
    public string vRatDesc {
        get {
            return this._vRatDesc;
        }
        set {
            this._vRatDesc = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("vRatAcr")]
    public string SurchargeApportionment {
        get {
            return this._vRatAcr;
        }
        set {
            this._vRatAcr = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("obsFiscoDet")]
    public System.Collections.Generic.List<envCFeCFeInfCFeDetProdObsFiscoDet> obsFiscoDet {
        get {
            return this._obsFiscoDet;
        }
        set {
            this._obsFiscoDet = value;
        }
    }
    
    private static System.Xml.Serialization.XmlSerializer Serializer {
        get {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(envCFeCFeInfCFeDetProd));
            }
            return serializer;
        }
    }
    
    public virtual bool ShouldSerializeobsFiscoDet() {
        return ((this.obsFiscoDet != null) && (this.obsFiscoDet.Count > 0));
    }
    
    public virtual bool ShouldSerializecProd() {
        return !string.IsNullOrEmpty(this.cProd);
    }
    
    public virtual bool ShouldSerializeGtinCode() {
        return !string.IsNullOrEmpty(this.GtinCode);
    }
    
    public virtual bool ShouldSerializexProd() {
        return !string.IsNullOrEmpty(this.xProd);
    }
    
    public virtual bool ShouldSerializeNcmCode() {
        return !string.IsNullOrEmpty(this.NcmCode);
    }
    
    public virtual bool ShouldSerializeCFOP() {
        return !string.IsNullOrEmpty(this.CFOP);
    }
    
    public virtual bool ShouldSerializeUnitOfMeasure() {
        return !string.IsNullOrEmpty(this.UnitOfMeasure);
    }
    
    public virtual bool ShouldSerializeQuantity() {
        return !string.IsNullOrEmpty(this.Quantity);
    }
    
    public virtual bool ShouldSerializeUnitPrice() {
        return !string.IsNullOrEmpty(this.UnitPrice);
    }
    
    public virtual bool ShouldSerializevProd() {
        return !string.IsNullOrEmpty(this.vProd);
    }
    
    public virtual bool ShouldSerializeindRegra() {
        return !string.IsNullOrEmpty(this.indRegra);
    }
    
    public virtual bool ShouldSerializevDesc() {
        return !string.IsNullOrEmpty(this.vDesc);
    }
    
    public virtual bool ShouldSerializevOutro() {
        return !string.IsNullOrEmpty(this.vOutro);
    }
    
    public virtual bool ShouldSerializevItem() {
        return !string.IsNullOrEmpty(this.vItem);
    }
    
    public virtual bool ShouldSerializevRatDesc() {
        return !string.IsNullOrEmpty(this.vRatDesc);
    }
    
    public virtual bool ShouldSerializeSurchargeApportionment() {
        return !string.IsNullOrEmpty(this.SurchargeApportionment);
    }
    
    public virtual string Serialize() {
        using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream()) {
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = false;
            System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, settings);
            Serializer.Serialize(xmlWriter, this);
            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream)) {
                return streamReader.ReadToEnd();
            }
        }
    }
    
    public static bool Deserialize(string input, out envCFeCFeInfCFeDetProd obj, out System.Exception exception) {
        exception = null;
        obj = null;
        try {
            obj = Deserialize(input);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public static bool Deserialize(string input, out envCFeCFeInfCFeDetProd obj) {
        System.Exception exception = null;
        return Deserialize(input, out obj, out exception);
    }
    
    public static envCFeCFeInfCFeDetProd Deserialize(string input) {
        using (System.IO.StringReader stringReader = new System.IO.StringReader(input)) {
            return ((envCFeCFeInfCFeDetProd)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
        }
    }
    
    public static envCFeCFeInfCFeDetProd Deserialize(System.IO.Stream s) {
        return ((envCFeCFeInfCFeDetProd)(Serializer.Deserialize(s)));
    }
    
    public virtual bool SaveToFile(string fileName, out System.Exception exception) {
        exception = null;
        try {
            SaveToFile(fileName);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public virtual void SaveToFile(string fileName) {
        string xmlString = Serialize();
        System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
        using (System.IO.StreamWriter streamWriter = xmlFile.CreateText()) {
            streamWriter.WriteLine(xmlString);
            streamWriter.Close();
        }
    }
    
    public static bool LoadFromFile(string fileName, out envCFeCFeInfCFeDetProd obj, out System.Exception exception) {
        exception = null;
        obj = null;
        try {
            obj = LoadFromFile(fileName);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public static bool LoadFromFile(string fileName, out envCFeCFeInfCFeDetProd obj) {
        System.Exception exception = null;
        return LoadFromFile(fileName, out obj, out exception);
    }
    
    public static envCFeCFeInfCFeDetProd LoadFromFile(string fileName) {
        using (System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        using (System.IO.StreamReader streamReader = new System.IO.StreamReader(file)) {
            string xmlString = streamReader.ReadToEnd();
            streamReader.Close();
            file.Close();
            return Deserialize(xmlString);
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class envCFeCFeInfCFeDetProdObsFiscoDet {
    
    private string _xTextoDet;
    
    private string _xCampoDet;
    
    private static System.Xml.Serialization.XmlSerializer serializer;

    /// <remarks/>
    public string xTextoDet {
        get {
            return this._xTextoDet;
        }
        set {
            this._xTextoDet = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string xCampoDet {
        get {
            return this._xCampoDet;
        }
        set {
            this._xCampoDet = value;
        }
    }
    
    private static System.Xml.Serialization.XmlSerializer Serializer {
        get {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(envCFeCFeInfCFeDetProdObsFiscoDet));
            }
            return serializer;
        }
    }
    
    public virtual bool ShouldSerializexTextoDet() {
        return !string.IsNullOrEmpty(this.xTextoDet);
    }
    
    public virtual bool ShouldSerializexCampoDet() {
        return !string.IsNullOrEmpty(this.xCampoDet);
    }
    
    public virtual string Serialize() {
        using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream()) {
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = false;
            System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, settings);
            Serializer.Serialize(xmlWriter, this);
            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream)) {
                return streamReader.ReadToEnd();
            }
        }
    }
    
    public static bool Deserialize(string input, out envCFeCFeInfCFeDetProdObsFiscoDet obj, out System.Exception exception) {
        exception = null;
        obj = null;
        try {
            obj = Deserialize(input);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public static bool Deserialize(string input, out envCFeCFeInfCFeDetProdObsFiscoDet obj) {
        System.Exception exception = null;
        return Deserialize(input, out obj, out exception);
    }
    
    public static envCFeCFeInfCFeDetProdObsFiscoDet Deserialize(string input) {
        using (System.IO.StringReader stringReader = new System.IO.StringReader(input)) {
            return ((envCFeCFeInfCFeDetProdObsFiscoDet)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
        }
    }
    
    public static envCFeCFeInfCFeDetProdObsFiscoDet Deserialize(System.IO.Stream s) {
        return ((envCFeCFeInfCFeDetProdObsFiscoDet)(Serializer.Deserialize(s)));
    }
    
    public virtual bool SaveToFile(string fileName, out System.Exception exception) {
        exception = null;
        try {
            SaveToFile(fileName);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public virtual void SaveToFile(string fileName) {
        string xmlString = Serialize();
        System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
        using (System.IO.StreamWriter streamWriter = xmlFile.CreateText()) {
            streamWriter.WriteLine(xmlString);
            streamWriter.Close();
        }
    }
    
    public static bool LoadFromFile(string fileName, out envCFeCFeInfCFeDetProdObsFiscoDet obj, out System.Exception exception) {
        exception = null;
        obj = null;
        try {
            obj = LoadFromFile(fileName);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public static bool LoadFromFile(string fileName, out envCFeCFeInfCFeDetProdObsFiscoDet obj) {
        System.Exception exception = null;
        return LoadFromFile(fileName, out obj, out exception);
    }
    
    public static envCFeCFeInfCFeDetProdObsFiscoDet LoadFromFile(string fileName) {
        using (System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        using (System.IO.StreamReader streamReader = new System.IO.StreamReader(file)) {
            string xmlString = streamReader.ReadToEnd();
            streamReader.Close();
            file.Close();
            return Deserialize(xmlString);
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class envCFeCFeInfCFeDetImposto {
    
    private bool _shouldSerializeItem;
    
    private object _item;
    
    private string _vItem12741;
    
    private envCFeCFeInfCFeDetImpostoPIS _pISField;
    
    private envCFeCFeInfCFeDetImpostoPISST _pISSTField;
    
    private envCFeCFeInfCFeDetImpostoCOFINS _cOFINSField;
    
    private envCFeCFeInfCFeDetImpostoCOFINSST _cOFINSSTField;
    
    private static System.Xml.Serialization.XmlSerializer serializer;
    
    public envCFeCFeInfCFeDetImposto() {
        this._cOFINSSTField = new envCFeCFeInfCFeDetImpostoCOFINSST();
        this._cOFINSField = new envCFeCFeInfCFeDetImpostoCOFINS();
        this._pISSTField = new envCFeCFeInfCFeDetImpostoPISST();
        this._pISField = new envCFeCFeInfCFeDetImpostoPIS();
    }

    /// <remarks/>
    public string vItem12741 {
        get {
            return this._vItem12741;
        }
        set {
            this._vItem12741 = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ICMS", typeof(envCFeCFeInfCFeDetImpostoICMS))]
    [System.Xml.Serialization.XmlElementAttribute("ISSQN", typeof(envCFeCFeInfCFeDetImpostoISSQN))]
    public object Item {
        get {
            return this._item;
        }
        set {
            this._item = value;
            this._shouldSerializeItem = true;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("PIS")]
    public envCFeCFeInfCFeDetImpostoPIS PisTax {
        get {
            return this._pISField;
        }
        set {
            this._pISField = value;
        }
    }
    
    /// <remarks/>
    public envCFeCFeInfCFeDetImpostoPISST PISST {
        get {
            return this._pISSTField;
        }
        set {
            this._pISSTField = value;
        }
    }
    
    /// <remarks/>
    public envCFeCFeInfCFeDetImpostoCOFINS COFINS {
        get {
            return this._cOFINSField;
        }
        set {
            this._cOFINSField = value;
        }
    }
    
    /// <remarks/>
    public envCFeCFeInfCFeDetImpostoCOFINSST COFINSST {
        get {
            return this._cOFINSSTField;
        }
        set {
            this._cOFINSSTField = value;
        }
    }
    
    private static System.Xml.Serialization.XmlSerializer Serializer {
        get {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(envCFeCFeInfCFeDetImposto));
            }
            return serializer;
        }
    }
    
    public virtual bool ShouldSerializeItem() {
        if (this._shouldSerializeItem) {
            return true;
        }
        return (this._item != null);
    }
    
    public virtual bool ShouldSerializePisTax() {
        return (this._pISField != null);
    }
    
    public virtual bool ShouldSerializePISST() {
        return ((this._pISSTField != null) && !string.IsNullOrEmpty(this._pISSTField.vPIS));
    }
    
    public virtual bool ShouldSerializeCOFINS() {
        return (this._cOFINSField != null);
    }
    
    public virtual bool ShouldSerializeCOFINSST() {
        return ((this._cOFINSSTField != null) && !string.IsNullOrEmpty(this._cOFINSSTField.vCOFINS));
    }
    
    public virtual bool ShouldSerializevItem12741() {
        return !string.IsNullOrEmpty(this.vItem12741);
    }
    
    public virtual string Serialize() {
        using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream()) {
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = false;
            System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, settings);
            Serializer.Serialize(xmlWriter, this);
            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream)) {
                return streamReader.ReadToEnd();
            }
        }
    }
    
    public static bool Deserialize(string input, out envCFeCFeInfCFeDetImposto obj, out System.Exception exception) {
        exception = null;
        obj = null;
        try {
            obj = Deserialize(input);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public static bool Deserialize(string input, out envCFeCFeInfCFeDetImposto obj) {
        System.Exception exception = null;
        return Deserialize(input, out obj, out exception);
    }
    
    public static envCFeCFeInfCFeDetImposto Deserialize(string input) {
        using (System.IO.StringReader stringReader = new System.IO.StringReader(input)) {
            return ((envCFeCFeInfCFeDetImposto)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
        }
    }
    
    public static envCFeCFeInfCFeDetImposto Deserialize(System.IO.Stream s) {
        return ((envCFeCFeInfCFeDetImposto)(Serializer.Deserialize(s)));
    }
    
    public virtual bool SaveToFile(string fileName, out System.Exception exception) {
        exception = null;
        try {
            SaveToFile(fileName);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public virtual void SaveToFile(string fileName) {
        string xmlString = Serialize();
        System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
        using (System.IO.StreamWriter streamWriter = xmlFile.CreateText()) {
            streamWriter.WriteLine(xmlString);
            streamWriter.Close();
        }
    }
    
    public static bool LoadFromFile(string fileName, out envCFeCFeInfCFeDetImposto obj, out System.Exception exception) {
        exception = null;
        obj = null;
        try {
            obj = LoadFromFile(fileName);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public static bool LoadFromFile(string fileName, out envCFeCFeInfCFeDetImposto obj) {
        System.Exception exception = null;
        return LoadFromFile(fileName, out obj, out exception);
    }
    
    public static envCFeCFeInfCFeDetImposto LoadFromFile(string fileName) {
        using (System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        using (System.IO.StreamReader streamReader = new System.IO.StreamReader(file)) {
            string xmlString = streamReader.ReadToEnd();
            streamReader.Close();
            file.Close();
            return Deserialize(xmlString);
        }
    }
}


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class envCFeCFeInfCFeDetImpostoICMS {

    private bool _shouldSerializeItem;

    private object _item;
    
    private static System.Xml.Serialization.XmlSerializer serializer;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ICMS00", typeof(envCFeCFeInfCFeDetImpostoICMSICMS00))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS40", typeof(envCFeCFeInfCFeDetImpostoICMSICMS40))]
    [System.Xml.Serialization.XmlElementAttribute("ICMSSN102", typeof(envCFeCFeInfCFeDetImpostoICMSICMSSN102))]
    [System.Xml.Serialization.XmlElementAttribute("ICMSSN900", typeof(envCFeCFeInfCFeDetImpostoICMSICMSSN900))]
    public object Item {
        get {
            return this._item;
        }
        set {
            this._item = value;
            this._shouldSerializeItem = true;
        }
    }
    
    private static System.Xml.Serialization.XmlSerializer Serializer {
        get {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(envCFeCFeInfCFeDetImpostoICMS));
            }
            return serializer;
        }
    }
    
    public virtual bool ShouldSerializeItem() {
        if (this._shouldSerializeItem) {
            return true;
        }
        return (this._item != null);
    }
    
    public virtual string Serialize() {
        using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream()) {
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = false;
            System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, settings);
            Serializer.Serialize(xmlWriter, this);
            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream)) {
                return streamReader.ReadToEnd();
            }
        }
    }
    
    public static bool Deserialize(string input, out envCFeCFeInfCFeDetImpostoICMS obj, out System.Exception exception) {
        exception = null;
        obj = null;
        try {
            obj = Deserialize(input);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public static bool Deserialize(string input, out envCFeCFeInfCFeDetImpostoICMS obj) {
        System.Exception exception = null;
        return Deserialize(input, out obj, out exception);
    }
    
    public static envCFeCFeInfCFeDetImpostoICMS Deserialize(string input) {
        using (System.IO.StringReader stringReader = new System.IO.StringReader(input)) {
            return ((envCFeCFeInfCFeDetImpostoICMS)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
        }
    }
    
    public static envCFeCFeInfCFeDetImpostoICMS Deserialize(System.IO.Stream s) {
        return ((envCFeCFeInfCFeDetImpostoICMS)(Serializer.Deserialize(s)));
    }
    
    public virtual bool SaveToFile(string fileName, out System.Exception exception) {
        exception = null;
        try {
            SaveToFile(fileName);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public virtual void SaveToFile(string fileName) {
        string xmlString = Serialize();
        System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
        using (System.IO.StreamWriter streamWriter = xmlFile.CreateText()) {
            streamWriter.WriteLine(xmlString);
            streamWriter.Close();
        }
    }
    
    public static bool LoadFromFile(string fileName, out envCFeCFeInfCFeDetImpostoICMS obj, out System.Exception exception) {
        exception = null;
        obj = null;
        try {
            obj = LoadFromFile(fileName);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public static bool LoadFromFile(string fileName, out envCFeCFeInfCFeDetImpostoICMS obj) {
        System.Exception exception = null;
        return LoadFromFile(fileName, out obj, out exception);
    }
    
    public static envCFeCFeInfCFeDetImpostoICMS LoadFromFile(string fileName) {
        using (System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        using (System.IO.StreamReader streamReader = new System.IO.StreamReader(file)) {
            string xmlString = streamReader.ReadToEnd();
            streamReader.Close();
            file.Close();
            return Deserialize(xmlString);
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class envCFeCFeInfCFeDetImpostoICMSICMS00 {
    
    private string _orig;
    
    private string _cST;
    
    private string _pICMS;
    
    private string _vICMS;
    
    private static System.Xml.Serialization.XmlSerializer serializer;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("orig")]
    public string Orig {
        get {
            return this._orig;
        }
        set {
            this._orig = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("CST")]
    public string CstCode {
        get {
            return this._cST;
        }
        set {
            this._cST = value;
        }
    }
    
    /// <remarks/>
    public string pICMS {
        get {
            return this._pICMS;
        }
        set {
            this._pICMS = value;
        }
    }
    
    /// <remarks/>
    public string vICMS {
        get {
            return this._vICMS;
        }
        set {
            this._vICMS = value;
        }
    }
    
    private static System.Xml.Serialization.XmlSerializer Serializer {
        get {
            if ((serializer == null)) {
                serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(envCFeCFeInfCFeDetImpostoICMSICMS00));
            }
            return serializer;
        }
    }
    
    public virtual bool ShouldSerializeOrig() {
        return !string.IsNullOrEmpty(this.Orig);
    }
    
    public virtual bool ShouldSerializeCstCode() {
        return !string.IsNullOrEmpty(this.CstCode);
    }
    
    public virtual bool ShouldSerializepICMS() {
        return !string.IsNullOrEmpty(this.pICMS);
    }
    
    public virtual bool ShouldSerializevICMS() {
        return !string.IsNullOrEmpty(this.vICMS);
    }
    
    public virtual string Serialize() {
        using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream()) {
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = false;
            System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, settings);
            Serializer.Serialize(xmlWriter, this);
            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
            using (System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream)) {
                return streamReader.ReadToEnd();
            }
        }
    }
    
    public static bool Deserialize(string input, out envCFeCFeInfCFeDetImpostoICMSICMS00 obj, out System.Exception exception) {
        exception = null;
        obj = null;
        try {
            obj = Deserialize(input);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public static bool Deserialize(string input, out envCFeCFeInfCFeDetImpostoICMSICMS00 obj) {
        System.Exception exception = null;
        return Deserialize(input, out obj, out exception);
    }
    
    public static envCFeCFeInfCFeDetImpostoICMSICMS00 Deserialize(string input) {
        using (System.IO.StringReader stringReader = new System.IO.StringReader(input)) {
            return ((envCFeCFeInfCFeDetImpostoICMSICMS00)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
        }
    }
    
    public static envCFeCFeInfCFeDetImpostoICMSICMS00 Deserialize(System.IO.Stream s) {
        return ((envCFeCFeInfCFeDetImpostoICMSICMS00)(Serializer.Deserialize(s)));
    }
    
    public virtual bool SaveToFile(string fileName, out System.Exception exception) {
        exception = null;
        try {
            SaveToFile(fileName);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public virtual void SaveToFile(string fileName) {
        string xmlString = Serialize();
        System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
        using (System.IO.StreamWriter streamWriter = xmlFile.CreateText()) {
            streamWriter.WriteLine(xmlString);
            streamWriter.Close();
        }
    }
    
    public static bool LoadFromFile(string fileName, out envCFeCFeInfCFeDetImpostoICMSICMS00 obj, out System.Exception exception) {
        exception = null;
        obj = null;
        try {
            obj = LoadFromFile(fileName);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }
    
    public static bool LoadFromFile(string fileName, out envCFeCFeInfCFeDetImpostoICMSICMS00 obj) {
        System.Exception exception = null;
        return LoadFromFile(fileName, out obj, out exception);
    }
    
    public static envCFeCFeInfCFeDetImpostoICMSICMS00 LoadFromFile(string fileName) {
        using (System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        using (System.IO.StreamReader streamReader = new System.IO.StreamReader(file)) {
            string xmlString = streamReader.ReadToEnd();
            streamReader.Close();
            file.Close();
            return Deserialize(xmlString);
        }
    }
}
}
