using Evvinor.SAT.Enuns;
using System.Runtime.InteropServices;
using Evvinor.SAT.Abstract;

namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Classe responsável para fazer as consultas no fabricante ELGIN
    /// </summary>
    public class Elgin : SATBase
    {
        #region DLLs

        /// <summary>
        /// Every import in this region binds to the same file name, dllsat.dll, so whichever vendor
        /// library sits first on the load path serves both this class and Dimep. StdCall must match
        /// the export's calling convention; a mismatch corrupts the stack on 32-bit processes.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr AssociarAssinatura(int numeroSessao
         , [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao
         , [MarshalAs(UnmanagedType.LPStr)] string CNPJvalue,
           [MarshalAs(UnmanagedType.LPStr)] string assinaturaCNPJs);

        /// <summary>
        /// The activation code sits third here, after subComando, unlike the other imports where it
        /// follows the session number directly; keep the managed argument order in step with this
        /// signature when editing the wrapper.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr AtivarSAT(int numeroSessao,
          int subComando,
          [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao,
           [MarshalAs(UnmanagedType.LPStr)] string CNPJ, int cUF);

        /// <summary>
        /// Unlike the other imports, this one has no public wrapper in the shown class, so callers
        /// cannot reach it through the base type.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr AtualizarSoftwareSAT
           (int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr BloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);

        /// <summary>
        /// Each string marked LPStr is converted to a null-terminated ANSI copy in the system code
        /// page for the duration of the call, so characters outside that code page are replaced
        /// before they reach the device.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr CancelarUltimaVenda(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string chave, [MarshalAs(UnmanagedType.LPStr)] string dadosCancelamento);

        /// <summary>
        /// Unlike the other imports, this one has no public wrapper in the shown class.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr ComunicarCertificadoICPBRASIL(int numeroSessao,
          [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string certificado);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr ConfigurarInterfaceDeRede(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao,
            [MarshalAs(UnmanagedType.LPStr)] string dadosConfiguracao);

        /// <summary>
        /// Two session numbers travel here: the first identifies this query itself, the last names
        /// the earlier call whose stored answer is wanted. Passing the same value for both asks the
        /// device about the query itself.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr ConsultarNumeroSessao(int numeroSessao,
           [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, int cNumeroDeSessao);

        /// <summary>
        /// This is the only import that takes no activation code, so it can run before the code
        /// held by the base class is known to be right.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr ConsultarSAT
          (int numeroSessao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr ConsultarStatusOperacional(int numeroSessao,
           [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr DesbloquearSAT(int numeroSessao,
          [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);

        /// <summary>
        /// The sale XML crosses as a single ANSI string; a sale containing accented text is encoded
        /// with the machine's code page rather than UTF-8.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr EnviarDadosVenda(int numeroSessao,
          [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao,
          [MarshalAs(UnmanagedType.LPStr)] string dadosVenda);

        /// <summary>
        /// The reply may be long, since it carries the whole log as hexadecimal text; it is read
        /// back in full by the wrapper below up to the first null byte.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr ExtrairLogs(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr TesteFimAFim(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosVenda);

        /// <summary>
        /// The new code and its confirmation are passed as separate strings; the wrapper does no
        /// comparison between them, so any mismatch is reported only through the device's reply
        /// text.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr TrocarCodigoDeAtivacao(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao,
            [MarshalAs(UnmanagedType.LPStr)] string opcao,
            [MarshalAs(UnmanagedType.LPStr)] string novoCodigo,
            [MarshalAs(UnmanagedType.LPStr)] string confNovoCodigo);

        #endregion DLLs

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="fabricante"></param>
        /// <param name="codigoAtivacao"></param>
        public Elgin(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao) { }

        /// <summary>
        /// Funcao AssociarAssinatura utilizada para associar a assinatura do aplicativo comercial ao AC(Autorização de Uso) do equipamento SAT
        /// </summary>
        /// <param name="CNPJvalue">CNPJ do aplicativo comercial com 14 posições</param>
        /// <param name="assinaturaCNPJs">Assinatura deve ser concatenada com o CNPJ do Contribuinte (Emissor da NF-e) na forma CNPJsh CNPJdh, (344 BYTER)</param>
        /// <returns></returns>
        public override string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs)
            => Marshal.PtrToStringAnsi(AssociarAssinatura(NumeroSessao, CodigoAtivacao, CNPJvalue, assinaturaCNPJs));

        /// <summary>
        /// Funcao AtivarSAT
        /// </summary>
        /// <param name="subComando">O aplicativo comercial deve usar a constante de acordo com a necessidade na Tabela 5. (Tabela 5.subcomando para AtivarSAT)</param>
        /// <param name="CNPJ">CNPJ do aplicativo comercial com 14 posições</param>
        /// <param name="cUF">As 2 primeiras posições do chave de acesso correspondente</param>
        /// <returns>Retorna a mensagem de retorno</returns>
        public override string AtivarSAT(int subComando, string CNPJ, int cUF)
            => Marshal.PtrToStringAnsi(AtivarSAT(NumeroSessao, subComando, CodigoAtivacao, CNPJ, cUF));

        /// <summary>
        /// Funcao BloquearSAT
        /// </summary>
        /// <returns>mensagem de retorno</returns>
        public override string BloquearSAT() => Marshal.PtrToStringAnsi(BloquearSAT(NumeroSessao, CodigoAtivacao));

        /// <summary>
        /// Funcao CancelarUltimaVenda
        /// </summary>
        /// <param name="chave"></param>
        /// <param name="dadosCancelamento"></param>
        /// <returns></returns>
        public override string CancelarUltimaVenda(string chave, string dadosCancelamento)
             => Marshal.PtrToStringAnsi(CancelarUltimaVenda(NumeroSessao, CodigoAtivacao, chave, dadosCancelamento));

        /// <summary>
        /// Função ConfigurarInterfaceDeRede: Utilizada para definir as configurações do SAT em relação as Interfaces de Rede
        /// </summary>
        /// <param name="dadosConfiguracao">
        /// As configurações são passadas através de um arquivo XML, que deve seguir o padrão tipo_de_configuração.conf e possui um schema XSD obtido através do portal da dimep http://sathomol.dimep.com.br
        /// Testes homologações para algumas configurações podem ser realizados sem problema, mas testarem em produção para mudar o HostName, deve-se desligar e ligar o SAT manualmente.
        /// </param>
        /// <returns></returns>
        public override string ConfigurarInterfaceDeRede(string dadosConfiguracao)
             => Marshal.PtrToStringAnsi(ConfigurarInterfaceDeRede(NumeroSessao, CodigoAtivacao, dadosConfiguracao));

        /// <summary>
        /// Função ConsultarNumeroSessao: Utilizada por aplicações multi-threads para obter o resultado da última função chamada.
        /// </summary>
        /// <param name="cNumeroDeSessao">Número da sessão da função SAT cuja resposta se quer obter</param>
        /// <returns>Retorna a saída da função cuja sessão foi pedida</returns>
        public override string ConsultarNumeroSessao(int cNumeroDeSessao)
             => Marshal.PtrToStringAnsi(ConsultarNumeroSessao(NumeroSessao, CodigoAtivacao, cNumeroDeSessao));

        /// <summary>
        /// Função ConsultarSAT: Utilizada para verificar se em tese o hardware encontra-se em condições de receber um pedido de emissão de CF-e. E neste caso retornará uma mensagem informando que o hardware está operacional.
        /// </summary>
        /// <returns>Retorno de sucesso ou erro conforme Tabela 7.retornos da função ConsultarSAT</returns>
        public override string ConsultarSAT()
             => Marshal.PtrToStringAnsi(ConsultarSAT(NumeroSessao));

        /// <summary>
        /// Função ConsultarStatusOperacional: Esta função permite consultar por status operacional do equipamento SAT na SEFAZ, em caso de equipamento sem comunicação com a SEFAZ a função vai retorna a último status.
        /// </summary>
        /// <returns>Status SAT e último número de consulta (Tabela 11.retornos da função ConsultarStatusOperacional)</returns>
        public override string ConsultarStatusOperacional()
            => Marshal.PtrToStringAnsi(ConsultarStatusOperacional(NumeroSessao, CodigoAtivacao));

        /// <summary>
        /// Função DesbloquearSAT: Desbloqueia o SAT pelo código de ativação atual.
        /// </summary>
        /// <returns></returns>
        public override string DesbloquearSAT()
            => Marshal.PtrToStringAnsi(DesbloquearSAT(NumeroSessao, CodigoAtivacao));

        /// <summary>
        /// Função EnviarDadosVenda: Utilizada para passar os dados da venda para emissão do arquivo CF-e seguindo o padrão XMLTipoDadosVenda.xsd.
        /// </summary>
        /// <param name="dadosVenda">Arquivo XML de efetivação da venda - XML completo (string XML formatado nos padrões de layout do CF-e</param>
        /// <returns>Retorna o arquivo XML com dados do cupom em base64 para geração do PDF</returns>
        public override string EnviarDadosVenda(string dadosVenda)
             => Marshal.PtrToStringAnsi(EnviarDadosVenda(NumeroSessao, CodigoAtivacao, dadosVenda));

        /// <summary>
        /// Função ExtrairLogs: Utilizada para obter o arquivo Log do último envio de CF, pode ser utilizado para manutenção, normalmente possuirá uma extensão BIN. Com esse definido o SAT deve ser desligado e religado para o Log ser armazenado.
        /// </summary>
        /// <returns>Strinag Hexadecimal, comando para salvar em bloco de texto contendo "( | out-file -encoding ascii NomeDoArquivo.txt)"</returns>
        public override string ExtrairLogs()
             => Marshal.PtrToStringAnsi(ExtrairLogs(NumeroSessao, CodigoAtivacao));

        ///  <summary>
        /// Função TesteFimAFim: Utilizada para testar a comunicação ate a SEFAZ
        ///  </summary>
        ///  <param name="dadosVenda">Arquivo XML de efetivação da venda - XML completo (string XML formatado nos padrões de layout do CF-e</param>
        /// <returns>Retorna retorno com os dados da venda ou Erro</returns>
        public override string TesteFimAFim(string dadosVenda)
             => Marshal.PtrToStringAnsi(TesteFimAFim(NumeroSessao, CodigoAtivacao, dadosVenda));

        /// <summary>
        /// Função TrocarCodigoDeAtivação: Utilizada para trocar o código de ativação Agendado
        /// </summary>
        /// <param name="opcao">2: CodigoDeAtivacao; 3: CodigoDeAtivacaoEmergencia</param>
        /// <param name="novoCodigo">Código novo com 8 digitos (ASCII)</param>
        /// <param name="confNovoCodigo">Repetir Código novo com 8 digitos (ASCII)</param>
        /// <returns>Retorna o sucesso ou o não sucesso na comunicação</returns>
        public override string TrocarCodigoDeAtivacao(string opcao, string novoCodigo, string confNovoCodigo)
             => Marshal.PtrToStringAnsi(TrocarCodigoDeAtivacao(NumeroSessao, CodigoAtivacao, opcao, novoCodigo, confNovoCodigo));
    }
}
