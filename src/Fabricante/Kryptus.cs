using System;
using System.Runtime.InteropServices;
using Evvinor.SAT.Enuns;
using Evvinor.SAT.Interfaces;

namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Classe Fabricante Kryptus
    /// </summary>
    public class Kryptus : Abstract.SATBase
    {
        /// <summary>
        /// Construtor, recebe o objeto Fabricante e atribui na propriedade do Framework
        /// </summary>
        /// <param name="fabricante">Objeto do fabricante</param>
        /// <param name="codigoAtivacao">Código de Ativação</param>
        public Kryptus(Evvinor.SAT.Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao) { }

        #region AssociarAssinatura

        /// <summary>
        /// The driver returns a pointer to an ANSI string it owns; the wrapper copies it with
        /// PtrToStringAnsi and never frees it, so the native buffer must stay valid until the copy
        /// is made. All strings go out as LPStr, so text outside the system ANSI code page may not
        /// reach the device unchanged.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr AssociarAssinatura(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao,
            [MarshalAs(UnmanagedType.LPStr)] string CNPJvalue,
            [MarshalAs(UnmanagedType.LPStr)] string assinaturaCNPJs);

        /// <summary>
        /// Associar a assinatura do aplicativo comercial ao SAT, conforme leiaute estabelecido no Convênio ICMS 09/2021, item 4.2
        /// </summary>
        /// <param name="CNPJvalue">CNPJ de Valores</param>
        /// <param name="assinaturaCNPJs">Assinatura</param>
        public override string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs) => Marshal.PtrToStringAnsi(AssociarAssinatura(NumeroSessao, CodigoAtivacao, CNPJvalue, assinaturaCNPJs));

        #endregion

        #region AtivarSAT

        /// <summary>
        /// Argument order matters: the session number comes first, then the subcommand, then the
        /// activation code taken from the base class, then CNPJ and the state code. The native
        /// export binds by position, so reordering these parameters would send values into the
        /// wrong slots without any compile error.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr AtivarSAT(int numeroSessao, int subComando,
             [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao,
             [MarshalAs(UnmanagedType.LPStr)]  string CNPJ,
            int cUF);

        /// <summary>
        /// Este é o primeiro comando que deve ser executado assim que o equipamento SAT for adquirido.
        /// </summary>
        /// <param name="subComando">Subcomando</param>
        /// <param name="CNPJ">CNPJ do estabelecimento comercial</param>
        /// <param name="cUF">Código da UF</param>
        public override string AtivarSAT(int subComando, string CNPJ, int cUF) => Marshal.PtrToStringAnsi(AtivarSAT(NumeroSessao, subComando, CodigoAtivacao, CNPJ, cUF));

        #endregion

        #region AtualizarSoftwareSAT

        /// <summary>
        /// Declared but not wrapped by any public method in this class, so a call to update the
        /// device software cannot be made through it.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr AtualizarSoftwareSAT(
            int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao);

        #endregion

        #region BloquearSAT

        /// <summary>
        /// Every call passes NumeroSessao from the base class; the device matches each reply to its
        /// session, so this value must change between calls that should not be mistaken for one
        /// another.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BloquearSAT(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao);

        /// <summary>
        /// Método utilizado para bloquear a operação do equipamento SAT
        /// </summary>
        public override string BloquearSAT() => Marshal.PtrToStringAnsi(BloquearSAT(NumeroSessao, CodigoAtivacao));

        #endregion

        #region CancelarUltimaVenda

        /// <summary>
        /// Chave and dadosCancelamento are passed as given; the driver gets no local check that the
        /// key belongs to the last sale issued.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr CancelarUltimaVenda(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao, 
            [MarshalAs(UnmanagedType.LPStr)]  string chave, 
            [MarshalAs(UnmanagedType.LPStr)]  string dadosCancelamento);

        /// <summary>
        /// Método utilizado para o cancelamento do último CF-e-SAT emitido, que confirma o cancelamento da última venda.
        /// </summary>
        /// <param name="chave">Chave de acesso do CF-e-SAT a ser cancelado</param>
        /// <param name="dadosCancelamento">XML de cancelamento do CF-e-SAT</param>
        public override string CancelarUltimaVenda(string chave, string dadosCancelamento) => Marshal.PtrToStringAnsi(CancelarUltimaVenda(NumeroSessao, CodigoAtivacao, chave, dadosCancelamento));

        #endregion

        #region ComunicarCertificadoICPBRASIL

        /// <summary>
        /// Declared but not wrapped by any public method in this class, so a certificate cannot be
        /// sent to the device through it.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ComunicarCertificadoICPBRASIL(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao, 
            [MarshalAs(UnmanagedType.LPStr)]  string certificado);

        #endregion

        #region ConfigurarInterfaceDeRede

        /// <summary>
        /// The configuration XML is marshalled as a single ANSI string and sent as is; its layout
        /// is checked only by the device.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConfigurarInterfaceDeRede(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao, 
            [MarshalAs(UnmanagedType.LPStr)]  string dadosConfiguracao);

        /// <summary>
        /// Método utilizado para configurar o SAT nas redes.
        /// </summary>
        /// <param name="dadosConfiguracao">XML com dados da configuração da interface de rede</param>
        public override string ConfigurarInterfaceDeRede(string dadosConfiguracao) => Marshal.PtrToStringAnsi(ConfigurarInterfaceDeRede(NumeroSessao, CodigoAtivacao, dadosConfiguracao));

        #endregion

        #region ConsultarNumeroSessao

        /// <summary>
        /// NumeroSessao identifies this call, while cNumeroDeSessao is the earlier session being
        /// asked about; swapping them would query the wrong session.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConsultarNumeroSessao(int numeroSessao, 
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao,
            int cNumeroDeSessao);

        /// <summary>
        /// Método utilizado para consultar a sessão.
        /// </summary>
        public override string ConsultarNumeroSessao(int cNumeroDeSessao) => Marshal.PtrToStringAnsi(ConsultarNumeroSessao(NumeroSessao, CodigoAtivacao, cNumeroDeSessao));

        #endregion

        #region ConsultarSAT

        /// <summary>
        /// This is the only call here that sends no activation code, so it can be made before the
        /// code is known or set.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConsultarSAT(int numeroSessao);

        /// <summary>
        /// Método utilizado para fazer a consulta das informações básicas do equipamento SAT.
        /// </summary>
        public override string ConsultarSAT() => Marshal.PtrToStringAnsi(ConsultarSAT(NumeroSessao));

        #endregion

        #region ConsultarStatusOperacional

        /// <summary>
        /// The returned text is the driver's raw reply; any splitting into fields is left to the
        /// caller.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConsultarStatusOperacional(int numeroSessao, 
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao);

        /// <summary>
        /// Método utilizado para fazer a consulta do status operacional.
        /// </summary>
        public override string ConsultarStatusOperacional() => Marshal.PtrToStringAnsi(ConsultarStatusOperacional(NumeroSessao, CodigoAtivacao));

        #endregion

        #region DesbloquearSAT

        /// <summary>
        /// Uses the same activation code held by the base class as BloquearSAT; if that code is
        /// changed through TrocarCodigoDeAtivacao, the stored value must be updated or later calls
        /// will send the old code.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr DesbloquearSAT(int numeroSessao, 
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao);

        /// <summary>
        /// Método utilizado para desbloquear a operação do equipamento SAT que tenha sido previamente bloqueado.
        /// </summary>
        public override string DesbloquearSAT() => Marshal.PtrToStringAnsi(DesbloquearSAT(NumeroSessao, CodigoAtivacao));

        #endregion

        #region EnviarDadosVenda

        /// <summary>
        /// The sale XML goes out as one ANSI string; characters the code page cannot represent are
        /// replaced before the device sees them.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr EnviarDadosVenda(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao, 
            [MarshalAs(UnmanagedType.LPStr)]  string dadosVenda);

        /// <summary>
        /// Método conforme o leiaute 4.2, item 5.7.4.10
        /// </summary>
        /// <param name="dadosVenda">XML com os dados de venda</param>
        public override string EnviarDadosVenda(string dadosVenda) => Marshal.PtrToStringAnsi(EnviarDadosVenda(NumeroSessao, CodigoAtivacao, dadosVenda));

        #endregion

        #region ExtrairLogs

        /// <summary>
        /// The log reply is copied in full into a managed string, so a large log is held in memory
        /// all at once.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ExtrairLogs(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao);

        /// <summary>
        /// Método utilizado para o acesso dos logs do dispositivo SAT.
        /// </summary>
        public override string ExtrairLogs() => Marshal.PtrToStringAnsi(ExtrairLogs(NumeroSessao, CodigoAtivacao));

        #endregion

        #region TesteFimAFim

        /// <summary>
        /// Same signature as EnviarDadosVenda; the two differ only in the export they call, so
        /// mixing them up would not be caught at compile time.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr TesteFimAFim(int numeroSessao, 
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao, 
            [MarshalAs(UnmanagedType.LPStr)]  string dadosVenda);

        /// <summary>
        /// Método conforme leiaute 4.2 item 5.7.4.7
        /// </summary>
        /// <param name="dadosVenda">XML com os dados de venda</param>
        public override string TesteFimAFim(string dadosVenda) => Marshal.PtrToStringAnsi(TesteFimAFim(NumeroSessao, CodigoAtivacao, dadosVenda));

        #endregion

        #region TrocarCodigoDeAtivacao

        /// <summary>
        /// The option and both new codes go out as strings exactly as given; this wrapper does not
        /// check that novoCodigo equals confNovoCodigo, and CodigoAtivacao is not updated after the
        /// call.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr TrocarCodigoDeAtivacao(int numeroSessao, 
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao, 
            [MarshalAs(UnmanagedType.LPStr)]  string opcao, 
            [MarshalAs(UnmanagedType.LPStr)]  string novoCodigo,
            [MarshalAs(UnmanagedType.LPStr)]  string confNovoCodigo);

        /// <summary>
        /// Método utilizado para a troca do código de ativação do equipamento SAT.
        /// </summary>
        /// <param name="opcao">1 - Código de ativação Emergência - 2 - Código de ativação</param>
        /// <param name="novoCodigo">Novo Código de Ativação</param>
        /// <param name="confNovoCodigo">Confirmação do novo Código de Ativação</param>
        public override string TrocarCodigoDeAtivacao(string opcao, string novoCodigo, string confNovoCodigo) => Marshal.PtrToStringAnsi(TrocarCodigoDeAtivacao(NumeroSessao, CodigoAtivacao, opcao, novoCodigo, confNovoCodigo));

        #endregion
    }
}
