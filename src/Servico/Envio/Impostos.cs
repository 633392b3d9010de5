namespace Evvinor.SAT.Servico.Envio
{
    /// <comentarios>
    /// ICMS 40: isento, não tributado ou suspenso
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoICMSICMS40
    {
        [System.Xml.Serialization.XmlElementAttribute("orig")]
        public string Orig { get; set; }

        public string CST { get; set; }
    }

    /// <comentarios>
    /// ICMS do Simples Nacional sem permissão de crédito
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoICMSICMSSN102
    {
        [System.Xml.Serialization.XmlElementAttribute("orig")]
        public string Orig { get; set; }

        public string CSOSN { get; set; }
    }

    /// <comentarios>
    /// ICMS do Simples Nacional: outros
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoICMSICMSSN900
    {
        [System.Xml.Serialization.XmlElementAttribute("orig")]
        public string Orig { get; set; }

        public string CSOSN { get; set; }

        public string pICMS { get; set; }

        public string vICMS { get; set; }
    }

    /// <comentarios>
    /// Grupo do ISSQN
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoISSQN
    {
        public string vDeducISSQN { get; set; }

        public string vBC { get; set; }

        public string vAliq { get; set; }

        public string vISSQN { get; set; }

        public string cMunFG { get; set; }

        public string cListServ { get; set; }

        public string cServTribMun { get; set; }

        public string cNatOp { get; set; }

        public string indIncFisc { get; set; }
    }

    /// <comentarios>
    /// Grupo do PIS: um dos grupos PISAliq, PISQtde, PISNT, PISSN ou PISOutr
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoPIS
    {
        [System.Xml.Serialization.XmlElementAttribute("PISAliq", typeof(envCFeCFeInfCFeDetImpostoPISPISAliq))]
        [System.Xml.Serialization.XmlElementAttribute("PISQtde", typeof(envCFeCFeInfCFeDetImpostoPISPISQtde))]
        [System.Xml.Serialization.XmlElementAttribute("PISNT", typeof(envCFeCFeInfCFeDetImpostoPISPISNT))]
        [System.Xml.Serialization.XmlElementAttribute("PISSN", typeof(envCFeCFeInfCFeDetImpostoPISPISSN))]
        [System.Xml.Serialization.XmlElementAttribute("PISOutr", typeof(envCFeCFeInfCFeDetImpostoPISPISOutr))]
        public object Item { get; set; }
    }

    /// <comentarios>
    /// PIS tributado pela alíquota
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoPISPISAliq
    {
        public string CST { get; set; }

        public string vBC { get; set; }

        public string pPIS { get; set; }

        public string vPIS { get; set; }
    }

    /// <comentarios>
    /// PIS tributado por quantidade
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoPISPISQtde
    {
        public string CST { get; set; }

        public string qBCProd { get; set; }

        public string vAliqProd { get; set; }

        public string vPIS { get; set; }
    }

    /// <comentarios>
    /// PIS não tributado
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoPISPISNT
    {
        public string CST { get; set; }
    }

    /// <comentarios>
    /// PIS do Simples Nacional
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoPISPISSN
    {
        public string CST { get; set; }
    }

    /// <comentarios>
    /// PIS de outras operações: vBC e pPIS, ou qBCProd e vAliqProd
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoPISPISOutr
    {
        public string CST { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("pPIS", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("qBCProd", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("vAliqProd", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("vBC", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName { get; set; }

        public string vPIS { get; set; }
    }

    /// <comentarios>
    /// PIS por substituição tributária: vBC e pPIS, ou qBCProd e vAliqProd
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoPISST
    {
        [System.Xml.Serialization.XmlElementAttribute("pPIS", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("qBCProd", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("vAliqProd", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("vBC", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName { get; set; }

        public string vPIS { get; set; }
    }

    /// <comentarios>
    /// Grupo do COFINS: um dos grupos COFINSAliq, COFINSQtde, COFINSNT, COFINSSN ou COFINSOutr
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoCOFINS
    {
        [System.Xml.Serialization.XmlElementAttribute("COFINSAliq", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq))]
        [System.Xml.Serialization.XmlElementAttribute("COFINSQtde", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde))]
        [System.Xml.Serialization.XmlElementAttribute("COFINSNT", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT))]
        [System.Xml.Serialization.XmlElementAttribute("COFINSSN", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN))]
        [System.Xml.Serialization.XmlElementAttribute("COFINSOutr", typeof(envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr))]
        public object Item { get; set; }
    }

    /// <comentarios>
    /// COFINS tributado pela alíquota
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq
    {
        public string CST { get; set; }

        public string vBC { get; set; }

        public string pCOFINS { get; set; }

        public string vCOFINS { get; set; }
    }

    /// <comentarios>
    /// COFINS tributado por quantidade
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde
    {
        public string CST { get; set; }

        public string qBCProd { get; set; }

        public string vAliqProd { get; set; }

        public string vCOFINS { get; set; }
    }

    /// <comentarios>
    /// COFINS não tributado
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT
    {
        public string CST { get; set; }
    }

    /// <comentarios>
    /// COFINS do Simples Nacional
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN
    {
        public string CST { get; set; }
    }

    /// <comentarios>
    /// COFINS de outras operações: vBC e pCOFINS, ou qBCProd e vAliqProd
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr
    {
        public string CST { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("pCOFINS", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("qBCProd", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("vAliqProd", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("vBC", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType2[] ItemsElementName { get; set; }

        public string vCOFINS { get; set; }
    }

    /// <comentarios>
    /// COFINS por substituição tributária: vBC e pCOFINS, ou qBCProd e vAliqProd
    /// </comentarios>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class envCFeCFeInfCFeDetImpostoCOFINSST
    {
        [System.Xml.Serialization.XmlElementAttribute("pCOFINS", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("qBCProd", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("vAliqProd", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("vBC", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType3[] ItemsElementName { get; set; }

        public string vCOFINS { get; set; }
    }
}
