/*
 * Checks how the response classes split a pipe-separated device reply into fields by position,
 * plus two helpers the library uses. Replies shorter than the layout leave later fields as empty
 * strings, or null in the case of the CSR. The sale and cancel replies carry a warning-code field,
 * which puts their later fields one place to the right of the end-to-end test reply. CFe files and
 * logs arrive as base64 and are decoded, the logs as UTF-8. ToXML and the case-insensitive ToEnum
 * extension are covered last.
 */
using System;
using System.Text;
using System.Xml.Linq;
using Evvinor.SAT.Servico.Retorno;
using Evvinor.SAT.Utility;
using Xunit;

namespace Evvinor.SAT.Tests
{
    using Fabricante = Evvinor.SAT.Enuns.Fabricante;

    /// <summary>
    /// How the replies are read by position, and the conversions the jobs rest on.
    /// </summary>
    public class RetornoTests
    {
        [Fact]
        public void Resposta_curta_deixa_os_campos_seguintes_vazios()
        {
            // After splitting on '|', index 6 is TipoLAN; the reply stops there, so every later
            // field, LANIP and EstadoOperacao included, reads as an empty string.
            var status = new ConsultarStatusOperacionalResponse("123456|10000|Resposta com Sucesso|||900000001|DHCP");
            Assert.Equal("DHCP", status.TipoLAN);
            Assert.Equal("", status.LANIP);
            Assert.Equal("", status.EstadoOperacao);

            var ativacao = new AtivarSATResponse("123456|04000|Ativado corretamente");
            Assert.Equal("Ativado corretamente", ativacao.Mensagem);
            // A missing CodigoSEFAZ is an empty string while a missing CSR stays null, so callers
            // must check the two differently.
            Assert.Equal("", ativacao.CodigoSEFAZ);
            Assert.Null(ativacao.CSR);

            // The CFe field is empty here, and an empty field is returned as an empty string
            // without a base64 decode.
            var venda = new EnviarDadosVendaResponse("123456|06001|0000|Codigo de ativacao invalido||");
            Assert.Equal("", venda.ArquivoCFe);
            Assert.Equal("", venda.ChaveConsulta);
        }

        [Fact]
        public void Advertencia_desloca_venda_e_cancelamento_contra_o_teste_fim_a_fim()
        {
            var arquivo = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("<CFe/>"));
            // Sale layout after splitting: 0 session, 1 code, 2 warning code, 3 message, 4 and 5
            // the s and ms fields, 6 base64 CFe, 7 timestamp, 8 key, 9 total, 10 another field, 11
            // QR signature.
            var venda = $"1|06000|0000|Emitido|s|ms|{arquivo}|20260101120000|CFe1|10.00|123|qr";

            var enviada = new EnviarDadosVendaResponse(venda);
            // The cancel reply is read with the same positions, so only the code changes.
            var cancelada = new CancelarUltimaVendaResponse(venda.Replace("06000", "07000"));
            foreach (var (codigoAdvertencia, mensagem, cfe, chave, total) in new[]
            {
                (enviada.CodigoAdvertencia, enviada.Mensagem, enviada.ArquivoCFe, enviada.ChaveConsulta, enviada.ValorTotal),
                (cancelada.CodigoAdvertencia, cancelada.Mensagem, cancelada.ArquivoCFe, cancelada.ChaveConsulta, cancelada.ValorTotal),
            })
            {
                Assert.Equal("0000", codigoAdvertencia);
                Assert.Equal("Emitido", mensagem);
                Assert.Equal("<CFe/>", cfe);
                Assert.Equal("CFe1", chave);
                Assert.Equal("10.00", total);
            }
            Assert.Equal("qr", enviada.AssinaturaQRCode);

            // This reply has no warning code, so the message is at index 2 and the CFe at index 5,
            // one place left of the sale layout; the document number is index 7 and the key index
            // 8.
            var teste = new TesteFimAFimResponse($"1|09000|Emitido|s|ms|{arquivo}|20260101120000|000001|CFe1");
            Assert.Equal("Emitido", teste.Mensagem);
            Assert.Equal("<CFe/>", teste.ArquivoCFe);
            Assert.Equal("000001", teste.NumeroDocumentoFiscal);
            Assert.Equal("CFe1", teste.ChaveConsulta);
        }

        [Fact]
        public void ArquivoCFe_vazio_ou_em_base64()
        {
            // A base64 value in the CFe field is decoded, while raw XML there is not valid base64
            // and makes the constructor throw FormatException.
            Assert.Equal("", new TesteFimAFimResponse("1|09000|m|||").ArquivoCFe);
            Assert.Equal("<CFe/>", new TesteFimAFimResponse("1|09000|m|||PENGZS8+").ArquivoCFe);
            Assert.Throws<FormatException>(() => new TesteFimAFimResponse("1|09000|m|||<CFe/>"));
        }

        [Fact]
        public void ExtrairLogs_sem_logs_da_lista_vazia()
        {
            // The reply ends at index 4, so the log field is absent and LogsSAT is an empty list
            // rather than null.
            Assert.Empty(new ExtrairLogsResponse("1|15000|m||").LogsSAT);
        }

        [Fact]
        public void ExtrairLogs_le_o_texto_em_UTF8()
        {
            var linha = "20261213101010|SAT|erro|Sessão não encontrada";
            // The logs are at index 5 as base64; the accented message only survives if the decoded
            // bytes are read as UTF-8, and the message is the fourth '|' field of the line.
            var logs = new ExtrairLogsResponse("1|15000|m|||" + Convert.ToBase64String(Encoding.UTF8.GetBytes(linha)));

            Assert.Equal("Sessão não encontrada", Assert.Single(logs.LogsSAT).Mensagem);
        }

        [Fact]
        public void ToXML_serializa_a_resposta()
        {
            // ToXML's text may begin with a byte-order-mark character, which is trimmed so
            // XDocument.Parse starts at the markup; the root is named after the class and each
            // property becomes a child element.
            var xml = XDocument.Parse(new AtivarSATResponse("123456|04006|CSR gerado|||CN=1").ToXML().TrimStart('\uFEFF'));

            Assert.Equal("AtivarSATResponse", xml.Root.Name.LocalName);
            Assert.Equal("04006", xml.Root.Element("CodigoMensagem").Value);
            Assert.Equal("CSR gerado", xml.Root.Element("Mensagem").Value);
            Assert.Equal("CN=1", xml.Root.Element("CSR").Value);
        }

        [Fact]
        public void ToEnum_aceita_o_nome_em_qualquer_caixa()
        {
            Assert.Equal(Fabricante.MFE_GERTEC, "mfe_Gertec".ToEnum<Fabricante>());
            Assert.Equal(Fabricante.TANCA, "TANCA".ToEnum<Fabricante>());
            // An unknown name throws ArgumentException instead of falling back to a default
            // member.
            Assert.Throws<ArgumentException>(() => "Desconhecido".ToEnum<Fabricante>());
        }
    }
}
