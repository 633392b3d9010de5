using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Evvinor.SAT.Servico.Envio
{
    [Serializable()]
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType2
    {
        pCOFINS,

        qBCProd,

        vAliqProd,

        vBC,
    }
}
