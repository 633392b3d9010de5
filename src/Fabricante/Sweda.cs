using System;
using System.Runtime.InteropServices;
using Evvinor.SAT.Enuns;
using Evvinor.SAT.Interfaces;

namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Classe Fabricante Sweda
    /// </summary>
    public class Sweda : Abstract.SATBase
    {
        /// <summary>
        /// Construtor, recebe o objeto Fabricante e atribui na propriedade do Framework
        /// </summary>
        /// <param name="fabricante">Objeto do fabricante</param>
        /// <param name="codigoAtivacao">Código de Ativação</param>
        public Sweda(Evvinor.SAT.Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao) { }

        #region AssociarAssinatura

        /// <summary>
        /// Loads SATDLL.dll, not the SAT.dll used by Kryptus; each class binds to its own brand's
        /// library by file name, so that file must be found on the DLL search path when a method is
        /// first called. The returned pointer is copied with PtrToStringAnsi and never freed.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr AssociarAssinatura(
            int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao,
            [MarshalAs(UnmanagedType.LPStr)]  string CNPJvalue,
            [MarshalAs(UnmanagedType.LPStr)]  string assinaturaCNPJs);

        /// <summary>
        /// Associar a assinatura do aplicativo comercial ao SAT, conforme leiaute estabelecido no Convênio ICMS 09/2021, item 4.2
        /// </summary>
        /// <param name="CNPJvalue">CNPJ de Valores</param>
        /// <param name="assinaturaCNPJs">Assinatura</param>
        public override string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs) => Marshal.PtrToStringAnsi(AssociarAssinatura(NumeroSessao, CodigoAtivacao, CNPJvalue, assinaturaCNPJs));

        #endregion

        #region AtivarSAT

        /// <summary>
        /// Parameter order must match the native export exactly: session, subcommand, activation
        /// code, CNPJ, state code. Binding is by position, so a swap compiles but sends wrong
        /// values.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr AtivarSAT(int numeroSessao,
            int subComando,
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
        /// Declared but not wrapped by any public method in this class, so a software update cannot
        /// be started through it.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr AtualizarSoftwareSAT(
            int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao);

        #endregion

        #region BloquearSAT

        /// <summary>
        /// NumeroSessao comes from the base class on every call; it must differ between calls so
        /// the device does not confuse their replies.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BloquearSAT(
            int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao);

        /// <summary>
        /// Método utilizado para bloquear a operação do equipamento SAT.
        /// </summary>
        public override string BloquearSAT() => Marshal.PtrToStringAnsi(BloquearSAT(NumeroSessao, CodigoAtivacao));

        #endregion

        #region CancelarUltimaVenda

        /// <summary>
        /// The key and the cancellation XML are passed through without any local check that they
        /// refer to the last sale.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr CancelarUltimaVenda(
            int numeroSessao,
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
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ComunicarCertificadoICPBRASIL(
            int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao,
            [MarshalAs(UnmanagedType.LPStr)]  string certificado);

        #endregion

        #region ConfigurarInterfaceDeRede

        /// <summary>
        /// The configuration XML is sent as one ANSI string; only the device checks its content.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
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
        /// The first argument is this call's own session, and cNumeroDeSessao is the earlier
        /// session being looked up; they must not be swapped.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConsultarNumeroSessao(
            int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao,
            int cNumeroDeSessao);

        /// <summary>
        /// Método utilizado para consultar a sessão.
        /// </summary>
        public override string ConsultarNumeroSessao(int cNumeroDeSessao) => Marshal.PtrToStringAnsi(ConsultarNumeroSessao(NumeroSessao, CodigoAtivacao, cNumeroDeSessao));

        #endregion

        #region ConsultarSAT

        /// <summary>
        /// The only call here that sends no activation code, so it can be made before the code is
        /// set.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConsultarSAT(int numeroSessao);

        /// <summary>
        /// Método utilizado para fazer a consulta das informações básicas do equipamento SAT.
        /// </summary>
        public override string ConsultarSAT() => Marshal.PtrToStringAnsi(ConsultarSAT(NumeroSessao));

        #endregion

        #region ConsultarStatusOperacional

        /// <summary>
        /// Returns the driver's raw reply text; parsing it is left to the caller.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConsultarStatusOperacional(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao);

        /// <summary>
        /// Método utilizado para fazer a consulta do status operacional.
        /// </summary>
        public override string ConsultarStatusOperacional() => Marshal.PtrToStringAnsi(ConsultarStatusOperacional(NumeroSessao, CodigoAtivacao));

        #endregion

        #region DesbloquearSAT

        /// <summary>
        /// Sends the stored CodigoAtivacao; after the code is changed, the stored value must match
        /// the new one or unlocking is sent with the old code.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr DesbloquearSAT(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao);

        /// <summary>
        /// Método utilizado para desbloquear a operação do equipamento SAT que tenha sido previamente bloqueado.
        /// </summary>
        public override string DesbloquearSAT() => Marshal.PtrToStringAnsi(DesbloquearSAT(NumeroSessao, CodigoAtivacao));

        #endregion

        #region EnviarDadosVenda

        /// <summary>
        /// The sale XML is marshalled as ANSI, so characters outside the system code page are
        /// replaced before reaching the device.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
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
        /// The whole log reply is copied into a single managed string in memory.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ExtrairLogs(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao);

        /// <summary>
        /// Método utilizado para o acesso dos logs do dispositivo SAT.
        /// </summary>
        public override string ExtrairLogs() => Marshal.PtrToStringAnsi(ExtrairLogs(NumeroSessao, CodigoAtivacao));

        #endregion

        #region TesteFimAFim

        /// <summary>
        /// Same signature as EnviarDadosVenda, so using one in place of the other compiles cleanly;
        /// only the export name tells them apart.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr TesteFimAFim(int numeroSessao,
            [MarshalAs(UnmanagedType.LPStr)]  string codigoDeAtivacao,
            [MarshalAs(UnmanagedType.LPStr)]  string dadosVenda);

        /// <summary>
        /// Método conforme leiaute 4.2 item 5.7.4.7.
        /// </summary>
        /// <param name="dadosVenda">XML com os dados de venda</param>
        public override string TesteFimAFim(string dadosVenda) => Marshal.PtrToStringAnsi(TesteFimAFim(NumeroSessao, CodigoAtivacao, dadosVenda));

        #endregion

        #region TrocarCodigoDeAtivacao

        /// <summary>
        /// The option and both codes go out as strings exactly as given; this wrapper neither
        /// compares novoCodigo with confNovoCodigo nor updates CodigoAtivacao after the call.
        /// </summary>
        [DllImport("SATDLL.dll", CallingConvention = CallingConvention.StdCall)]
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
