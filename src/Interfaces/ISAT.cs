/*
 * Declares the commands that every driver exposes. Each command takes only its own strings or ints
 * and returns the device's reply as a string. The session number and activation code stay out of
 * these signatures, because implementations such as SATBase supply them on each call.
 */
namespace Evvinor.SAT.Interfaces
{
    /// <summary>
    /// Comandos que todo equipamento SAT ou MFe atende
    /// </summary>
    public interface ISAT
    {
        string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs);

        string AtivarSAT(int subComando, string CNPJ, int cUF);

        /// <summary>
        /// SATBase implements this command by throwing NotImplementedException unless a subclass
        /// overrides it.
        /// </summary>
        string AtualizarSoftwareSAT();

        string BloquearSAT();

        string CancelarUltimaVenda(string chave, string dadosCancelamento);

        string ConfigurarInterfaceDeRede(string dadosConfiguracao);

        string ConsultarNumeroSessao(int cNumeroDeSessao);

        string ConsultarSAT();

        string ConsultarStatusOperacional();

        string DesbloquearSAT();

        string EnviarDadosVenda(string dadosVenda);

        string ExtrairLogs();

        string TesteFimAFim(string dadosVenda);

        string TrocarCodigoDeAtivacao(string opcao, string novoCodigo, string confNovoCodigo);
    }
}
