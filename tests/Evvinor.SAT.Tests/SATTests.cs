/*
 * Drives each SAT command from start to finish: a SAT object built from a manufacturer and an
 * activation code passes the call to that manufacturer's library, and the reply string is parsed
 * with the response classes. Device state persists across tests in the process, including
 * activation, the valid code, the block state, network settings, the last sale and the log. Tests
 * therefore activate with the shared Codigo and Cnpj through Ativado. The tests that block the
 * device or change its code undo that in a finally block. Tests whose state would clash use their
 * own manufacturers: DIMEP for blocking, SWEDA for code changes and EPSON for first activation.
 */
using System;
using System.Linq;
using Evvinor.SAT.Servico.Retorno;
using Xunit;

// Each library file is one device whose state lives in this process, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evvinor.SAT.Tests
{
    using Fabricante = Evvinor.SAT.Enuns.Fabricante;

    /// <summary>
    /// One test a command, through the SAT facade, its driver and the device stand-in from stubs/.
    /// </summary>
    public class SATTests
    {
        #region Auxiliares

        /// <summary>
        /// Tests that change the device's code must restore this one, because the device keeps the
        /// new code for the rest of the run.
        /// </summary>
        private const string Codigo = "12345678";
        private const string Cnpj = "11222333000181";

        /// <summary>
        /// Two items, 2 × 10.25 = 20.50 and 1.5 × 4.00 = 6.00, give the 26.50 total the sale and
        /// cancel tests expect; the dest CNPJ is what the sale reply reports as CPFCNPJValue.
        /// </summary>
        private const string Venda =
            "<CFe><infCFe versaoDadosEnt=\"0.07\"><dest><CNPJ>99888777000166</CNPJ></dest>" +
            "<det nItem=\"1\"><prod><xProd>Pão de queijo</xProd><qCom>2.0000</qCom><vUnCom>10.25</vUnCom></prod></det>" +
            "<det nItem=\"2\"><prod><qCom>1.5000</qCom><vUnCom>4.00</vUnCom></prod></det></infCFe></CFe>";

        /// <summary>
        /// Activates the device behind the manufacturer's library; a device activated by an earlier test keeps the same code.
        /// </summary>
        private static SAT Ativado(Fabricante fabricante)
        {
            var sat = new SAT(fabricante, Codigo);
            // The reply is ignored: a first activation and a repeated one, 04003 in the activation
            // test, both leave the device usable with Codigo.
            sat.AtivarSAT(1, Cnpj, 35);
            return sat;
        }

        #endregion

        [Fact]
        public void AtivarSAT_ativa_uma_vez_e_gera_o_CSR()
        {
            // EPSON is activated only in this test, and the manufacturer theory just queries it,
            // so the first call meets a device that has not been activated.
            var sat = new SAT(Fabricante.EPSON, Codigo);

            var ativacao = new AtivarSATResponse(sat.AtivarSAT(1, Cnpj, 35));
            Assert.Equal("04000", ativacao.CodigoMensagem);
            Assert.Null(ativacao.CSR);

            // Repeating the same activation is refused with 04003 instead of activating again.
            Assert.Equal("04003", new AtivarSATResponse(sat.AtivarSAT(1, Cnpj, 35)).CodigoMensagem);

            // Type 2 asks for a certificate request instead, returned in the CSR field and
            // containing the CNPJ.
            var csr = new AtivarSATResponse(sat.AtivarSAT(2, Cnpj, 35));
            Assert.Equal("04006", csr.CodigoMensagem);
            Assert.Contains(Cnpj, csr.CSR);
        }

        [Fact]
        public void ConsultarSAT_responde_sem_ativacao()
        {
            // An empty code on a device never activated still gets 08000, so ConsultarSAT needs
            // neither activation nor the code.
            var resposta = new ConsultarSATResponse(new SAT(Fabricante.KRYPTUS, "").ConsultarSAT());

            Assert.Equal("08000", resposta.CodigoMensagem);
            Assert.Equal("SAT em operacao", resposta.Mensagem);
        }

        [Fact]
        public void ConsultarStatusOperacional_le_os_28_campos()
        {
            var sat = Ativado(Fabricante.TANCA);
            // A sale goes first so the status can be checked to report its key as the last CFe.
            var chave = new EnviarDadosVendaResponse(sat.EnviarDadosVenda(Venda)).ChaveConsulta;

            var status = new ConsultarStatusOperacionalResponse(sat.ConsultarStatusOperacional());

            Assert.Equal("10000", status.CodigoMensagem);
            Assert.Equal("900000001", status.NumeroSerie);
            Assert.Equal("DHCP", status.TipoLAN);
            Assert.Equal("CONECTADO", status.StatusLAN);
            Assert.Equal(14, status.DHAtual.Length);
            Assert.Equal(chave, status.UltimoCFeSAT);
            Assert.Equal("20310101", status.CertVencimento);
            // 0 is reported for an unblocked device; BloquearSAT_impede_a_venda expects 2 while
            // blocked.
            Assert.Equal("0", status.EstadoOperacao);
        }

        [Fact]
        public void EnviarDadosVenda_devolve_o_CFe_a_chave_e_o_total()
        {
            var venda = new EnviarDadosVendaResponse(Ativado(Fabricante.TANCA).EnviarDadosVenda(Venda));

            Assert.Equal("06000", venda.CodigoMensagem);
            Assert.Equal("0000", venda.CodigoAdvertencia);
            // The device returns the submitted XML as the CFe, which the response class has
            // already decoded from base64.
            Assert.Equal(Venda, venda.ArquivoCFe);
            Assert.Equal(14, venda.TimeStamp.Length);
            // The key is CFe, 35, four digits, the issuer CNPJ, 59 and 22 digits; 35 is also the
            // value Ativado passes as the last AtivarSAT argument.
            Assert.Matches("^CFe35[0-9]{4}" + Cnpj + "59[0-9]{22}$", venda.ChaveConsulta);
            Assert.Equal("26.50", venda.ValorTotal);
            Assert.Equal("99888777000166", venda.CPFCNPJValue);
        }

        [Fact]
        public void CancelarUltimaVenda_cancela_pela_chave_da_venda()
        {
            var sat = Ativado(Fabricante.TANCA);
            var chave = new EnviarDadosVendaResponse(sat.EnviarDadosVenda(Venda)).ChaveConsulta;
            const string cancelamento = "<CFeCanc><infCFe chCanc=\"x\"/></CFeCanc>";

            // Cancelling takes the sale's key, and the reply carries that key back with the sale's
            // 26.50 total.
            var cancelada = new CancelarUltimaVendaResponse(sat.CancelarUltimaVenda(chave, cancelamento));

            Assert.Equal("07000", cancelada.CodigoMensagem);
            Assert.Equal(cancelamento, cancelada.ArquivoCFe);
            Assert.Equal(chave, cancelada.ChaveConsulta);
            Assert.Equal("26.50", cancelada.ValorTotal);
        }

        [Fact]
        public void TesteFimAFim_devolve_o_documento_de_teste()
        {
            var teste = new TesteFimAFimResponse(Ativado(Fabricante.TANCA).TesteFimAFim(Venda));

            Assert.Equal("09000", teste.CodigoMensagem);
            Assert.Equal(Venda, teste.ArquivoCFe);
            Assert.Matches("^[0-9]{6}$", teste.NumeroDocumentoFiscal);
            Assert.StartsWith("CFe", teste.ChaveConsulta);
        }

        [Fact]
        public void ExtrairLogs_le_uma_entrada_por_comando()
        {
            var sat = Ativado(Fabricante.TANCA);
            // One more command runs so the last log entry is known: its message is the command
            // name followed by its reply code.
            sat.ConsultarSAT();

            var logs = new ExtrairLogsResponse(sat.ExtrairLogs());

            Assert.Equal("15000", logs.CodigoMensagem);
            var ultima = logs.LogsSAT.Last();
            Assert.Equal("ConsultarSAT 08000", ultima.Mensagem);
            Assert.Equal("SAT", ultima.Comunicacao);
            Assert.Equal("info", ultima.Tipo);
            Assert.Equal(14, ultima.DataHora.Length);
        }

        [Fact]
        public void BloquearSAT_impede_a_venda()
        {
            var sat = Ativado(Fabricante.DIMEP);

            // DIMEP stays blocked for every later test unless the finally block unblocks it, which
            // runs even when an assertion fails.
            Assert.Equal("16000", new BloquearSATResponse(sat.BloquearSAT()).CodigoMensagem);
            try
            {
                // While blocked, the status reports 2 and a sale is refused with 06003.
                Assert.Equal("2", new ConsultarStatusOperacionalResponse(sat.ConsultarStatusOperacional()).EstadoOperacao);
                Assert.Equal("06003", new EnviarDadosVendaResponse(sat.EnviarDadosVenda(Venda)).CodigoMensagem);
            }
            finally
            {
                sat.DesbloquearSAT();
            }
        }

        [Fact]
        public void DesbloquearSAT_libera_a_venda()
        {
            var sat = Ativado(Fabricante.DIMEP);
            // The block reply is not checked; this test asserts only the unblock and the sale
            // after it.
            sat.BloquearSAT();

            Assert.Equal("17000", new DesbloquearSATResponse(sat.DesbloquearSAT()).CodigoMensagem);
            Assert.Equal("06000", new EnviarDadosVendaResponse(sat.EnviarDadosVenda(Venda)).CodigoMensagem);
        }

        [Fact]
        public void TrocarCodigoDeAtivacao_recusa_o_codigo_antigo()
        {
            // SWEDA is activated with Codigo so the change below starts from a known code.
            Ativado(Fabricante.SWEDA);

            // A new SAT object is built for each code, which shows that the device, not the
            // object, holds which code is valid.
            var troca = new TrocarCodigoDeAtivacaoResponse(new SAT(Fabricante.SWEDA, Codigo).TrocarCodigoDeAtivacao("1", "87654321", "87654321"));
            try
            {
                Assert.Equal("18000", troca.CodigoMensagem);
                // After the change, the old code is refused with 10001 and the new one answers
                // 10000.
                Assert.Equal("10001", new ConsultarStatusOperacionalResponse(new SAT(Fabricante.SWEDA, Codigo).ConsultarStatusOperacional()).CodigoMensagem);
                Assert.Equal("10000", new ConsultarStatusOperacionalResponse(new SAT(Fabricante.SWEDA, "87654321").ConsultarStatusOperacional()).CodigoMensagem);
            }
            finally
            {
                // Changes the code back using the new one, so the device leaves this test
                // accepting Codigo again.
                new SAT(Fabricante.SWEDA, "87654321").TrocarCodigoDeAtivacao("1", Codigo, Codigo);
            }
        }

        [Fact]
        public void ConfigurarInterfaceDeRede_muda_a_rede_do_status()
        {
            var sat = Ativado(Fabricante.CONTROL_ID);

            // The config sets a fixed IP; the status read afterwards reports the new LAN type and
            // address, so the setting stays on the device.
            var rede = new ConfigurarInterfaceDeRedeResponse(sat.ConfigurarInterfaceDeRede("<config><tipoInter>ETHE</tipoInter><tipoLan>IPFIX</tipoLan><lanIP>127.0.0.2</lanIP></config>"));

            Assert.Equal("12000", rede.CodigoMensagem);
            var status = new ConsultarStatusOperacionalResponse(sat.ConsultarStatusOperacional());
            Assert.Equal("IPFIX", status.TipoLAN);
            Assert.Equal("127.0.0.2", status.LANIP);
        }

        [Fact]
        public void AssociarAssinatura_registra_a_assinatura()
        {
            // Only the 13000 reply is checked; the concatenated CNPJs and the base64 signature are
            // not read back.
            var resposta = new AssociarAssinaturaResponse(Ativado(Fabricante.BEMATECH).AssociarAssinatura(Cnpj + "99888777000166", "YXNzaW5hdHVyYQ=="));

            Assert.Equal("13000", resposta.CodigoMensagem);
        }

        [Fact]
        public void ConsultarNumeroSessao_devolve_a_resposta_da_sessao_anterior()
        {
            var sat = Ativado(Fabricante.TANCA);
            var anterior = sat.ConsultarSAT();
            // The session number is field 0 of the raw reply and must lie in 100000..999999.
            var sessao = int.Parse(anterior.Split('|')[0]);
            Assert.InRange(sessao, 100000, 999999);

            // Asking for that session returns the stored reply verbatim, and asking a second time
            // still gives the ConsultarSAT answer.
            Assert.Equal(anterior, sat.ConsultarNumeroSessao(sessao));
            Assert.Equal("08000", new ConsultarNumeroSessaoResponse(sat.ConsultarNumeroSessao(sessao)).CodigoMensagem);
            // The next number has not been issued yet, so it gets 11003; 999999 wraps to 100000 so
            // the argument stays in range.
            Assert.Equal("11003", new ConsultarNumeroSessaoResponse(sat.ConsultarNumeroSessao(sessao == 999999 ? 100000 : sessao + 1)).CodigoMensagem);
            // A new command gets a new session number rather than reusing the one just queried.
            Assert.NotEqual(anterior.Split('|')[0], sat.ConsultarSAT().Split('|')[0]);
        }

        [Fact]
        public void AtualizarSoftwareSAT_pelos_drivers_que_o_atendem()
        {
            Ativado(Fabricante.EMULADOR);
            Ativado(Fabricante.GERTEC);

            // The Emulador and Gertec drivers answer 14000 in field 1 when called directly. The
            // SAT facade throws NotImplementedException even for GERTEC, and so does the Tanca
            // driver.
            Assert.Equal("14000", new Evvinor.SAT.Fabricante.Emulador(Fabricante.EMULADOR, Codigo).AtualizarSoftwareSAT().Split('|')[1]);
            Assert.Equal("14000", new Evvinor.SAT.Fabricante.Gertec(Fabricante.GERTEC, Codigo).AtualizarSoftwareSAT().Split('|')[1]);
            Assert.Throws<NotImplementedException>(() => new SAT(Fabricante.GERTEC, Codigo).AtualizarSoftwareSAT());
            Assert.Throws<NotImplementedException>(() => new Evvinor.SAT.Fabricante.Tanca(Fabricante.TANCA, Codigo).AtualizarSoftwareSAT());
        }

        /// <summary>
        /// Built from every Fabricante value, so a member added to the enum gets its own case
        /// without editing the test.
        /// </summary>
        public static TheoryData<Fabricante> Fabricantes() => new TheoryData<Fabricante>(Enum.GetValues<Fabricante>());

        [Theory]
        [MemberData(nameof(Fabricantes))]
        public void Cada_fabricante_chega_a_sua_biblioteca(Fabricante fabricante)
        {
            // ConsultarSAT answers without activation, so each case checks only that the
            // manufacturer's library is reached, whatever earlier tests did.
            Assert.Equal("08000", new ConsultarSATResponse(new SAT(fabricante, Codigo).ConsultarSAT()).CodigoMensagem);
        }

        [Fact]
        public void Codigo_de_ativacao_errado_e_recusado()
        {
            Ativado(Fabricante.TANCA);

            // TANCA is active with Codigo, so any other code gets 10001, and the short reply
            // leaves NumeroSerie empty.
            var resposta = new ConsultarStatusOperacionalResponse(new SAT(Fabricante.TANCA, "00000000").ConsultarStatusOperacional());

            Assert.Equal("10001", resposta.CodigoMensagem);
            Assert.Equal("", resposta.NumeroSerie);
        }
    }
}
