using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Evvinor.SAT.Servico.Envio
{
    /// <summary>
    /// Escolha do documento de identificação: CNPJ ou CPF
    /// </summary>
    [Serializable()]
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        CNPJ,

        CPF,
    }
}
