using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using Evvinor.SAT.Abstract;
using Evvinor.SAT.Abstract.Servico;

namespace Evvinor.SAT.Utility
{
	static class EmbeddedAssembly
	{
		/// <summary>
		/// Copies an embedded resource into a file named fileName in the folder of the executing
		/// assembly. It returns false only when the resource is missing. It returns true even when
		/// the copy fails with an IOException. A file that already exists is never overwritten.
		/// </summary>
		public static bool Load(Assembly currentAssembly, string embeddedResource, string fileName)
		{
			byte[] ba = null;

			using (Stream stm = currentAssembly.GetManifestResourceStream(embeddedResource))
			{
				// se a dll nao existir termine
				if (stm == null)
					return false;

				// The buffer is sized from the stream length, and the cast to int limits the
				// resource to what fits in one byte array.
				ba = new byte[(int)stm.Length];
				stm.Read(ba, 0, (int)stm.Length);
			}

			bool fileOk = false;
			string tempFile = "";

			using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
			{
				string fileHash = BitConverter.ToString(sha1.ComputeHash(ba)).Replace("-", string.Empty);

				// The target folder is where this library's own assembly lives, not the process's
				// working directory.
				string dirCompleto = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				tempFile = Path.Combine(dirCompleto, fileName);

				// Only the file's presence is checked. Its content is not compared with the
				// resource bytes.
				fileOk = File.Exists(tempFile);
			}

			if (!fileOk)
			{
				var fi = new FileInfo(tempFile);
				// Create does nothing when the folder already exists, so this is harmless on
				// repeated calls.
				fi.Directory.Create();

				try
				{
					// A failed write is swallowed, so a file locked by another process still leads
					// to a true result.
					File.WriteAllBytes(tempFile, ba);
				}
				catch (IOException)
				{
				}
			}
			return true;
		}
	}
}



namespace Evvinor.SAT.Utility
{
    using System;

    /// <summary>
    /// Classe utilitária com extension methods usados pela DLL
    /// </summary>
    public static class UConvert
    {
        /// <summary>
        /// Converte string para enum
        /// </summary>
        public static T ToEnum<T>(this string value)
        {
            // Matching is case-insensitive, so "tanca" and "TANCA" give the same value. A name
            // that matches nothing throws ArgumentException. A numeric string is accepted as the
            // underlying value even when no member has that value.
            return (T)Enum.Parse(typeof(T), value, true);
        }
    }
}



namespace Evvinor.SAT.Servico.Retorno
{
    /// <summary>
    /// Reply to the activation command. Its fields are taken by position from the split device
    /// reply.
    /// </summary>
    public class AtivarSATResponse : ResponseBase
    {
        #region 'Propriedades'

        public string CSR { get; set; }

        #endregion

        public AtivarSATResponse(string response)
        {
            // Element 0 of the split reply is never read here. Fields start at index 1, and every
            // missing trailing field becomes an empty string.
            var retorno = ConverterResposta(response);

            // With a reply of three fields, Mensagem is filled but both SEFAZ fields stay "".
            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.Mensagem = retorno.Length >= 3 ? retorno[2] : "";
            this.CodigoSEFAZ = retorno.Length >= 4 ? retorno[3] : "";
            this.MensagemSEFAZ = retorno.Length >= 5 ? retorno[4] : "";

            // CSR is the only field here that stays null instead of "". So XmlSerializer leaves
            // its element out when the reply has no sixth field or an empty one.
            if (retorno.Length >= 6)
            {
                if (!string.IsNullOrEmpty(retorno[5]))
                {
                    this.CSR = retorno[5];
                }
            }
        }

        /// <summary>
        /// A public parameterless constructor is required for XmlSerializer to handle this type.
        /// </summary>
        public AtivarSATResponse()
        {
        }


        #region 'Métodos'

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            // On .NET Framework, Encoding.Default is the machine's ANSI code page. Decoding below
            // with the same encoding keeps accented characters intact.
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(AtivarSATResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }

        #endregion
    }
}

namespace Evvinor.SAT.Servico.Retorno
{
    /// <summary>
    /// Reply to the session query. It reads only the four common fields, from index 1 to 4.
    /// </summary>
    public class ConsultarNumeroSessaoResponse : ResponseBase
    {
        public ConsultarNumeroSessaoResponse(string response)
        {
            var retorno = ConverterResposta(response);

            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.Mensagem = retorno.Length >= 3 ? retorno[2] : "";
            this.CodigoSEFAZ = retorno.Length >= 4 ? retorno[3] : "";
            this.MensagemSEFAZ = retorno.Length >= 5 ? retorno[4] : "";
        }

        public ConsultarNumeroSessaoResponse()
        {
        }

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ConsultarNumeroSessaoResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }
    }
}

namespace Evvinor.SAT.Servico.Retorno
{
    /// <summary>
    /// Reply to the unblock command, using the same four-field layout as the other simple replies.
    /// </summary>
    public class DesbloquearSATResponse : ResponseBase
    {
        public DesbloquearSATResponse(string response)
        {
            var retorno = ConverterResposta(response);

            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.Mensagem = retorno.Length >= 3 ? retorno[2] : "";
            this.CodigoSEFAZ = retorno.Length >= 4 ? retorno[3] : "";
            this.MensagemSEFAZ = retorno.Length >= 5 ? retorno[4] : "";
        }

        public DesbloquearSATResponse()
        {
        }

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(DesbloquearSATResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }
    }
}

namespace Evvinor.SAT.Servico.Retorno
{
    /// <summary>
    /// Reply to cancelling the last sale. Here index 2 holds the warning code, which shifts
    /// Mensagem to index 3 and every later field by one compared with the simple replies.
    /// </summary>
    public class CancelarUltimaVendaResponse : ResponseBase
    {
        #region 'Atributos'

        private string _CodigoAdvertencia;

        #endregion

        #region 'Propriedades'

        public string AssinaturaQRCode { get; set; }
        public string ChaveConsulta { get; set; }
        /// <summary>
        /// The getter turns null into "", so the serialized XML always carries this element.
        /// </summary>
        public string CodigoAdvertencia
        {
            get
            {
                if (string.IsNullOrEmpty(_CodigoAdvertencia))
                {
                    _CodigoAdvertencia = string.Empty;
                }
                return _CodigoAdvertencia;
            }
            set
            {
                _CodigoAdvertencia = value;
            }
        }
        public string CPFCNPJValue { get; set; }
        /// <summary>
        /// NumeroDocumentoFiscal is not filled from the reply here, so it stays null after parsing.
        /// </summary>
        public string NumeroDocumentoFiscal { get; set; }
        public string ValorTotal { get; set; }

        #endregion

        /// <summary>
        /// A full reply has 12 fields. With 7 fields, ArquivoCFe is filled while TimeStamp and
        /// everything after it stay "".
        /// </summary>
        public CancelarUltimaVendaResponse(string response)
        {
            var retorno = ConverterResposta(response);

            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.CodigoAdvertencia = retorno.Length >= 3 ? retorno[2] : "";
            this.Mensagem = retorno.Length >= 4 ? retorno[3] : "";
            this.CodigoSEFAZ = retorno.Length >= 5 ? retorno[4] : "";
            this.MensagemSEFAZ = retorno.Length >= 6 ? retorno[5] : "";
            this.ArquivoCFe = retorno.Length >= 7 ? retorno[6] : "";
            this.TimeStamp = retorno.Length >= 8 ? retorno[7] : "";
            this.ChaveConsulta = retorno.Length >= 9 ? retorno[8] : "";
            this.ValorTotal = retorno.Length >= 10 ? retorno[9] : "";
            this.CPFCNPJValue = retorno.Length >= 11 ? retorno[10] : "";
            this.AssinaturaQRCode = retorno.Length >= 12 ? retorno[11] : "";
        }

        public CancelarUltimaVendaResponse()
        {
        }

        #region 'Métodos'

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(CancelarUltimaVendaResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }

        #endregion
    }
}

namespace Evvinor.SAT.Servico.Retorno
{
    /// <summary>
    /// Reply to the network configuration command, with the four common fields only.
    /// </summary>
    public class ConfigurarInterfaceDeRedeResponse : ResponseBase
    {
        public ConfigurarInterfaceDeRedeResponse(string response)
        {
            var retorno = ConverterResposta(response);

            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.Mensagem = retorno.Length >= 3 ? retorno[2] : "";
            this.CodigoSEFAZ = retorno.Length >= 4 ? retorno[3] : "";
            this.MensagemSEFAZ = retorno.Length >= 5 ? retorno[4] : "";
        }

        public ConfigurarInterfaceDeRedeResponse()
        {
        }

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ConfigurarInterfaceDeRedeResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }
    }
}

namespace Evvinor.SAT.Servico.Retorno
{
    /// <summary>
    /// Reply to the block command, with the four common fields only.
    /// </summary>
    public class BloquearSATResponse : ResponseBase
    {
        public BloquearSATResponse(string response)
        {
            var retorno = ConverterResposta(response);

            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.Mensagem = retorno.Length >= 3 ? retorno[2] : "";
            this.CodigoSEFAZ = retorno.Length >= 4 ? retorno[3] : "";
            this.MensagemSEFAZ = retorno.Length >= 5 ? retorno[4] : "";
        }

        public BloquearSATResponse()
        {
        }

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(BloquearSATResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }
    }
}

namespace Evvinor.SAT.Servico.Retorno
{
    /// <summary>
    /// Reply to sending a sale. It uses the same positional layout as the cancel reply, with the
    /// warning code at index 2.
    /// </summary>
    public class EnviarDadosVendaResponse : ResponseBase
    {

        #region 'Atributos'

        private string _CodigoAdvertencia;

        #endregion

        #region 'Propriedades'

        public string AssinaturaQRCode { get; set; }
        public string ChaveConsulta { get; set; }
        public string CodigoAdvertencia
        {
            get
            {
                if (string.IsNullOrEmpty(_CodigoAdvertencia))
                {
                    _CodigoAdvertencia = string.Empty;
                }
                return _CodigoAdvertencia;
            }
            set
            {
                _CodigoAdvertencia = value;
            }
        }
        public string CPFCNPJValue { get; set; }
        /// <summary>
        /// NumeroDocumentoFiscal is never set by the parsing constructor.
        /// </summary>
        public string NumeroDocumentoFiscal { get; set; }
        public string ValorTotal { get; set; }

        #endregion

        /// <summary>
        /// Index 6 holds ArquivoCFe and index 11 holds AssinaturaQRCode. A reply of 9 fields stops
        /// after ChaveConsulta and leaves ValorTotal, CPFCNPJValue and AssinaturaQRCode as "".
        /// </summary>
        public EnviarDadosVendaResponse(string response)
        {
            var retorno = ConverterResposta(response);

            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.CodigoAdvertencia = retorno.Length >= 3 ? retorno[2] : "";
            this.Mensagem = retorno.Length >= 4 ? retorno[3] : "";
            this.CodigoSEFAZ = retorno.Length >= 5 ? retorno[4] : "";
            this.MensagemSEFAZ = retorno.Length >= 6 ? retorno[5] : "";
            this.ArquivoCFe = retorno.Length >= 7 ? retorno[6] : "";
            this.TimeStamp = retorno.Length >= 8 ? retorno[7] : "";
            this.ChaveConsulta = retorno.Length >= 9 ? retorno[8] : "";
            this.ValorTotal = retorno.Length >= 10 ? retorno[9] : "";
            this.CPFCNPJValue = retorno.Length >= 11 ? retorno[10] : "";
            this.AssinaturaQRCode = retorno.Length >= 12 ? retorno[11] : "";
        }

        public EnviarDadosVendaResponse()
        {
        }


        #region 'Métodos'

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(EnviarDadosVendaResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }

        #endregion
    }
}

namespace Evvinor.SAT.Servico.Retorno
{
    /// <summary>
    /// Reply to associating a signature, with the four common fields only.
    /// </summary>
    public class AssociarAssinaturaResponse : ResponseBase
    {
        public AssociarAssinaturaResponse(string response)
        {
            var retorno = ConverterResposta(response);

            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.Mensagem = retorno.Length >= 3 ? retorno[2] : "";
            this.CodigoSEFAZ = retorno.Length >= 4 ? retorno[3] : "";
            this.MensagemSEFAZ = retorno.Length >= 5 ? retorno[4] : "";
        }

        public AssociarAssinaturaResponse()
        {
        }

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(AssociarAssinaturaResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }
    }
}

namespace Evvinor.SAT.Servico.Retorno
{
    /// <summary>
    /// Reply to changing the activation code, with the four common fields only.
    /// </summary>
    public class TrocarCodigoDeAtivacaoResponse : ResponseBase
    {
        public TrocarCodigoDeAtivacaoResponse(string response)
        {
            var retorno = ConverterResposta(response);

            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.Mensagem = retorno.Length >= 3 ? retorno[2] : "";
            this.CodigoSEFAZ = retorno.Length >= 4 ? retorno[3] : "";
            this.MensagemSEFAZ = retorno.Length >= 5 ? retorno[4] : "";
        }

        public TrocarCodigoDeAtivacaoResponse()
        {
        }

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(TrocarCodigoDeAtivacaoResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }
    }
}

namespace Evvinor.SAT.Servico.Retorno
{
    /// <summary>
    /// Reply to the operational status query. Its device fields follow the four common ones in a
    /// fixed order.
    /// </summary>
    public class ConsultarStatusOperacionalResponse : ResponseBase
    {
        #region 'Propriedades'

        public string CertEmissao { get; set; }
        public string CertVencimento { get; set; }
        public string DHAtual { get; set; }
        public string DHCFe { get; set; }
        public string DHUltima { get; set; }
        public string EstadoOperacao { get; set; }
        public string LANDNS1 { get; set; }
        public string LANDNS2 { get; set; }
        public string LANGW { get; set; }
        public string LANIP { get; set; }
        public string LANMAC { get; set; }
        public string LANMASK { get; set; }
        public string ListaFinal { get; set; }
        public string ListaInicial { get; set; }
        public string MTTotal { get; set; }
        public string MTUsada { get; set; }
        public string NivelBateria { get; set; }
        public string NumeroSerie { get; set; }
        public string StatusLAN { get; set; }
        public string TipoLAN { get; set; }
        public string UltimoCFeSAT { get; set; }
        public string VerLayout { get; set; }
        public string VerSB { get; set; }

        #endregion

        /// <summary>
        /// Position decides every field. Index 5 is NumeroSerie and index 27 is EstadoOperacao, so
        /// a full reply has 28 elements. With 10 elements, parsing stops after LANMASK and the rest
        /// stay "".
        /// </summary>
        public ConsultarStatusOperacionalResponse(string response)
        {
            var retorno = ConverterResposta(response);

            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.Mensagem = retorno.Length >= 3 ? retorno[2] : "";
            this.CodigoSEFAZ = retorno.Length >= 4 ? retorno[3] : "";
            this.MensagemSEFAZ = retorno.Length >= 5 ? retorno[4] : "";
            this.NumeroSerie = retorno.Length >= 6 ? retorno[5] : "";
            this.TipoLAN = retorno.Length >= 7 ? retorno[6] : "";
            this.LANIP = retorno.Length >= 8 ? retorno[7] : "";
            this.LANMAC = retorno.Length >= 9 ? retorno[8] : "";
            this.LANMASK = retorno.Length >= 10 ? retorno[9] : "";
            this.LANGW = retorno.Length >= 11 ? retorno[10] : "";
            this.LANDNS1 = retorno.Length >= 12 ? retorno[11] : "";
            this.LANDNS2 = retorno.Length >= 13 ? retorno[12] : "";
            this.StatusLAN = retorno.Length >= 14 ? retorno[13] : "";
            this.NivelBateria = retorno.Length >= 15 ? retorno[14] : "";
            this.MTTotal = retorno.Length >= 16 ? retorno[15] : "";
            this.MTUsada = retorno.Length >= 17 ? retorno[16] : "";
            this.DHAtual = retorno.Length >= 18 ? retorno[17] : "";
            this.VerSB = retorno.Length >= 19 ? retorno[18] : "";
            this.VerLayout = retorno.Length >= 20 ? retorno[19] : "";
            this.UltimoCFeSAT = retorno.Length >= 21 ? retorno[20] : "";
            this.ListaInicial = retorno.Length >= 22 ? retorno[21] : "";
            this.ListaFinal = retorno.Length >= 23 ? retorno[22] : "";
            this.DHCFe = retorno.Length >= 24 ? retorno[23] : "";
            this.DHUltima = retorno.Length >= 25 ? retorno[24] : "";
            this.CertEmissao = retorno.Length >= 26 ? retorno[25] : "";
            this.CertVencimento = retorno.Length >= 27 ? retorno[26] : "";
            this.EstadoOperacao = retorno.Length >= 28 ? retorno[27] : "";
        }

        public ConsultarStatusOperacionalResponse()
        {
        }

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ConsultarStatusOperacionalResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }
    }
}

namespace Evvinor.SAT.Servico.Retorno
{
    /// <summary>
    /// Reply to the end-to-end test. Unlike the sale reply, it has no warning code, so ArquivoCFe
    /// sits at index 5.
    /// </summary>
    public class TesteFimAFimResponse : ResponseBase
    {
        #region 'Propriedades'

        public string ChaveConsulta { get; set; }
        public string NumeroDocumentoFiscal { get; set; }

        #endregion

        /// <summary>
        /// The document number comes at index 7, before the query key at index 8. This is the
        /// reverse of how the fields are declared.
        /// </summary>
        public TesteFimAFimResponse(string response)
        {
            var retorno = ConverterResposta(response);

            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.Mensagem = retorno.Length >= 3 ? retorno[2] : "";
            this.CodigoSEFAZ = retorno.Length >= 4 ? retorno[3] : "";
            this.MensagemSEFAZ = retorno.Length >= 5 ? retorno[4] : "";
            this.ArquivoCFe = retorno.Length >= 6 ? retorno[5] : "";
            this.TimeStamp = retorno.Length >= 7 ? retorno[6] : "";
            this.NumeroDocumentoFiscal = retorno.Length >= 8 ? retorno[7] : "";
            this.ChaveConsulta = retorno.Length >= 9 ? retorno[8] : "";
        }

        public TesteFimAFimResponse()
        {
        }

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(TesteFimAFimResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }
    }
}

namespace Evvinor.SAT.Servico.Retorno
{
    /// <summary>
    /// Reply to log extraction. The sixth field is a base64 block of text lines, each turned into
    /// one LogSAT.
    /// </summary>
    public class ExtrairLogsResponse : ResponseBase
    {
        #region 'Métodos privados'

        /// <summary>
        /// Parts missing from a line with fewer than four pipe-separated parts are left empty. Any
        /// parts after the fourth are ignored. For example, "a|b|c|d|e" gives DataHora "a" and
        /// Mensagem "d".
        /// </summary>
        private LogSAT Registro(string data)
        {
            var campos = data.Split('|');

            return new LogSAT
            {
                DataHora = campos[0],
                Comunicacao = campos.Length >= 2 ? campos[1] : "",
                Tipo = campos.Length >= 3 ? campos[2] : "",
                Mensagem = campos.Length >= 4 ? campos[3] : ""
            };
        }

        #endregion

        #region 'Atributos'

        /// <summary>
        /// A public field, so XmlSerializer writes it like a property. It starts as an empty list,
        /// so a reply without logs serializes as an empty list.
        /// </summary>
        public List<LogSAT> LogsSAT = new List<LogSAT>();

        #endregion

        #region 'Construtor'

        public ExtrairLogsResponse(string response)
        {
            var retorno = ConverterResposta(response);

            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.Mensagem = retorno.Length >= 3 ? retorno[2] : "";
            this.CodigoSEFAZ = retorno.Length >= 4 ? retorno[3] : "";
            this.MensagemSEFAZ = retorno.Length >= 5 ? retorno[4] : "";

            // When the sixth field is absent, the empty string decodes to zero bytes and no log
            // lines are added. Text that is not valid base64 throws FormatException.
            var DecodeFrombase64Logs = Convert.FromBase64String(retorno.Length >= 6 ? retorno[5] : "");

            // The decoded bytes are read as UTF-8.
            using (StringReader sr = new StringReader(Encoding.UTF8.GetString(DecodeFrombase64Logs)))
            {
                string line;
                // ReadLine accepts CR, LF or CRLF endings. A blank line still reaches Registro and
                // yields a single part.
                while ((line = sr.ReadLine()) != null)
                {
                    this.LogsSAT.Add(Registro(line));
                }
            }
        }

        public ExtrairLogsResponse()
        {
        }

        #endregion

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ExtrairLogsResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }
    }

    /// <summary>
    /// One log line, split into date-time, communication, type and message.
    /// </summary>
    public class LogSAT
    {
        public string Comunicacao { get; set; }
        public string DataHora { get; set; }
        public string Mensagem { get; set; }
        public string Tipo { get; set; }
    }
}

namespace Evvinor.SAT.Servico.Retorno
{
    public class ConsultarSATResponse : ResponseBase
    {
        public ConsultarSATResponse(string response)
        {
            var retorno = ConverterResposta(response);

            this.CodigoMensagem = retorno.Length >= 2 ? retorno[1] : "";
            this.Mensagem = retorno.Length >= 3 ? retorno[2] : "";
            this.CodigoSEFAZ = retorno.Length >= 4 ? retorno[3] : "";
            this.MensagemSEFAZ = retorno.Length >= 5 ? retorno[4] : "";
        }

        public ConsultarSATResponse()
        {
        }

        /// <summary>
        /// Seriar a classe para XML
        /// </summary>
        public string ToXML()
        {
            var memoryStream = new MemoryStream();
            TextWriter writer = new StreamWriter(memoryStream, Encoding.Default);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ConsultarSATResponse));
            xmlSerializer.Serialize(writer, this);

            return Encoding.Default.GetString(memoryStream.ToArray());
        }
    }
}

namespace Evvinor.SAT
{
    /// <summary>
    /// Facade that forwards every command to the driver for the manufacturer chosen at
    /// construction.
    /// </summary>
    public class SAT : SATBase
    {
        private SATBase _ServicoDLL;
        /// <summary>
        /// The driver is created on first use and kept afterwards. Fabricante and CodigoAtivacao
        /// are read only at that moment. An unlisted manufacturer throws NotImplementedException on
        /// the first command, not in the constructor.
        /// </summary>
        protected SATBase ServicoDLL
        {
            get
            {
                if (_ServicoDLL == null)
                    switch (this.Fabricante)
                    {
                        case Enuns.Fabricante.TANCA:
                            _ServicoDLL = new Fabricante.Tanca(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.BEMATECH:
                            _ServicoDLL = new Fabricante.Bematech(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.DIMEP:
                            _ServicoDLL = new Fabricante.Dimep(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.ELGIN:
                            _ServicoDLL = new Fabricante.Elgin(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.ELGIN_II:
                            _ServicoDLL = new Fabricante.ElginII(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.EMULADOR:
                            _ServicoDLL = new Fabricante.Emulador(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.NITERE:
                            _ServicoDLL = new Fabricante.Nitere(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.SWEDA:
                            _ServicoDLL = new Fabricante.Sweda(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.DARUMA:
                            _ServicoDLL = new Fabricante.Daruma(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.EPSON:
                            _ServicoDLL = new Fabricante.Epson(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.KRYPTUS:
                            _ServicoDLL = new Fabricante.Kryptus(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.CONTROL_ID:
                            _ServicoDLL = new Fabricante.Control_ID(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.ELGIN_SMART:
                            _ServicoDLL = new Fabricante.ElginSmart(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.JETWAY:
                            _ServicoDLL = new Fabricante.Jetway(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.GERTEC:
                            _ServicoDLL = new Fabricante.Gertec(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.MFE_ELGIN_SMART:
                            _ServicoDLL = new Fabricante.MFEElginSmart(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.MFE_TANCA:
                            _ServicoDLL = new Fabricante.MFETanca(this.Fabricante, CodigoAtivacao);
                            break;
                        case Enuns.Fabricante.MFE_GERTEC:
                            _ServicoDLL = new Fabricante.MFEGertec(this.Fabricante, CodigoAtivacao);
                            break;
                        default:
                            throw new NotImplementedException();
                    }

                return _ServicoDLL;
            }
            
        }

        /// <summary>
        /// No driver is created here, so an unsupported manufacturer is not detected until a
        /// command runs.
        /// </summary>
        public SAT(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao)
        {
        }

        /// <summary>
        /// Associaa uma assinatura AC, para funcionalidade do equipamento SAT,
        /// com outros CNPJs.
        /// Para poder associar outros CNPJs a aplicação o fabricante cria uma
        /// outra string de assinatura, que deve ser gerada da mesma forma que a string de assinatura para o CNPJ da própria
        /// empesa que to entregou o equipamento.
        /// Essa geração para todas as empresas devem ser da mesma forma HASH256 e criptografado com chave Privada
        /// </summary>
        /// <param name="CNPJvalue"> CNPJ do comerciante emitente, que deve estar cadastrado junto a SEFAS do Estado. Apenas os Números</param>
        /// <param name="assinaturaCNPJs">Assinatura digital realizada pelo fabricante do aplicativo comercial com os CNPJs adicionas</param>
        /// <returns></returns>
        public override string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs)
        {
            return ServicoDLL.AssociarAssinatura(CNPJvalue, assinaturaCNPJs);
        }

        /// <summary>
        /// Faz a ativação do equipamento SAT
        /// </summary>
        /// <param name="subComando"> 1 - Ativar, 2 - renovar certificado</param>
        /// <param name="CNPJ">CNPJ do comerciante emitente</param>
        /// <param name="cUF">Código da UF do estado onde está localizado o estabelecimento</param>
        /// <returns></returns>
        public override string AtivarSAT(int subComando, string CNPJ, int cUF)
        {
            return ServicoDLL.AtivarSAT(subComando, CNPJ, cUF);
        }

        /// <summary>
        /// Atualiza o Software Basico, embarcado no equipamento SAT, para a versão mais atual disponivel.
        /// É uma operação lyra inexistente nos EQUIPAMENTO SAT ATUAIS
        /// </summary>
        /// <returns></returns>
        public override string AtualizarSoftwareSAT()
        {
            // Always throws, for every manufacturer, and the driver is never consulted.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Bloqueia o equipamento, impedindo qualquer venda atén que desboqueio.
        /// É um mecanismo de segurança que visa impedir fraudes ou adulterção
        /// </summary>
        /// <returns></returns>
        public override string BloquearSAT()
        {
            return ServicoDLL.BloquearSAT();
        }

        /// <summary>
        /// Cancela a ultima venda, que ainda esteja disponível para cancelamento.
        /// Dados do DF-e cancelado.
        /// </summary>
        /// <param name="chave">Chave de Acesso da CF-e a ser cancelada</param>
        /// <param name="dadosCancelamento">Dados da CF-e-SAT a ser enviado para cancelamento.</param>
        /// <returns></returns>
        public override string CancelarUltimaVenda(string chave, string dadosCancelamento)
        {
            // The key and the cancellation data are passed to the driver unchanged.
            return ServicoDLL.CancelarUltimaVenda(chave, dadosCancelamento);
        }

        /// <summary>
        /// Este Método permite armazenar no equipamento SAT as configurações de
        /// acesso à rede. É, em resumo, uma alternativa para definir de forma
        //personalizavel um equipamento SAT que, por padrão, veem com a rede configurada no modo DHCP.
        /// </summary>
        /// <param name="dadosConfiguracao"> parametros de configuração de rede, que serão recebidas na String. Ver manual do fabricante para cada elemento.</param>
        /// <returns></returns>
        public override string ConfigurarInterfaceDeRede(string dadosConfiguracao)
        {
            return ServicoDLL.ConfigurarInterfaceDeRede(dadosConfiguracao);
        }

        /// <summary>
        /// Consulta e retorna sobre a Sessao anterior, se ela foi atangida com sucesso.
        /// A durção de cada sessão é de 30 segundos
        /// </summary>
        /// <param name="cNumeroDeSessao">Numeração da Sessão a ser verificada</param>
        /// <returns></returns>
        public override string ConsultarNumeroSessao(int cNumeroDeSessao)
        {
            // The session number is forwarded as given, and no range check is made here.
            return ServicoDLL.ConsultarNumeroSessao(cNumeroDeSessao);
        }

        /// <summary>
        /// Comando utilitário de teste do equipamento.
        /// </summary>
        /// <returns></returns>
        public override string ConsultarSAT()
        {
            return ServicoDLL.ConsultarSAT();
        }

        /// <summary>
        /// Consulta e retorna Status operacional do equipamento SAT
        /// </summary>
        /// <returns></returns>
        public override string ConsultarStatusOperacional()
        {
            return ServicoDLL.ConsultarStatusOperacional();
        }

        /// <summary>
        /// Equipamento SAT retorna aodesbloqueio das operações disponíveis
        /// </summary>
        /// <returns></returns>
        public override string DesbloquearSAT()
        {
            return ServicoDLL.DesbloquearSAT();
        }

        /// <summary>
        /// Este é o principal comando do Equipamento SAT. Por este comando é dado entrada no ocumento de venda para a DF-e especifica (CF-e),
        /// seja gerada no SAT e sejam gerados dados no retorno para a formação de um docuemnto DANFE-SAT, com validade fiscal.
        /// </summary>
        /// <param name="dadosVenda">Dados de venda em XML e Txt contendo todos os dedados necessário à geração da DF-e do tipo CF-e.</param>
        /// <returns></returns>
        public override string EnviarDadosVenda(string dadosVenda)
        {
            return ServicoDLL.EnviarDadosVenda(dadosVenda);
        }

        /// <summary>
        /// Este Comando retorna toda a operacionalidade realizada pelo Equipamento SAT.Este é o comando que ajuda a registrar o que aconteceu. Todas as operações realizadas pelo
     //   equipamento SAT são LOGADAS e disponibilizadas em equipamento mediado este comando.
        /// </summary>
        /// <returns></returns>
        public override string ExtrairLogs()
        {
            return ServicoDLL.ExtrairLogs();
        }

        /// <summary>
        /// Este comando faz um teste do equipamento emite um pacote de teste e o envia para a SEFAZ validar, como se
        //fosse uma CF-e válida. Isso garante que todo o mecanismo do equipamento SAT está operacional.Durante  este teste EQUIPAMENTOS JÁ ATIVOS SÃO BLOQUEADOS.
        /// </summary>
        /// <param name="dadosVenda">Dados de venda em XML e Txt contendo todos os dados necessários à geração da DF-e do tipo CF-e.
        /// localizado o estabelecimento</param>
        /// <returns></returns>
        public override string TesteFimAFim(string dadosVenda)
        {
            return ServicoDLL.TesteFimAFim(dadosVenda);
        }

        /// <summary>
        /// Este comando troca o código de ativação do equipamento quando a rotina prever que este deve ser trocado
        /// por questão de segurança.É esperado que o fabricante do ponto de vista de Software Comercial desenvolva rotinas no ambiente do aplicativo
        //que faça avisos ou mesmo controle da troca do código de ativação para que o mesmo seja alterado de segundo a segundo de segundo com a devida regularidade.
        /// </summary>
        /// <param name="opcao">1 - normal, 2 -código de emergência</param>
        /// <param name="novoCodigo">Novo código de ativação deve ser numérico de 8 digitos</param>
        /// <param name="confNovoCodigo">Confirmação novo código de ativação deve ser numérico de 8 digitos</param>
        /// <returns></returns>
        public override string TrocarCodigoDeAtivacao(string opcao, string novoCodigo, string confNovoCodigo)
        {
            // Both code strings are forwarded without checking length or whether they match. Any
            // validation is left to the driver.
            return ServicoDLL.TrocarCodigoDeAtivacao(opcao, novoCodigo, confNovoCodigo);
        }
    }
}
