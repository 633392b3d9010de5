/*
 * Binds the exported functions of the MFe library named by Constants.LibaryFiles.MFE_Elgin_Smart
 * and maps each ISAT command to one native call. MFETanca and MFEGertec add no overrides, so every
 * command they send runs through these imports, and a change here changes them as well. Each
 * override reads NumeroSessao once, taking the next number from the counter shared by all SATBase
 * drivers, and passes CodigoAtivacao as it stands at that moment. The native reply pointer is
 * copied into a managed string. AtualizarSoftwareSAT is not overridden and throws
 * NotImplementedException.
 */
using System;
using System.Runtime.InteropServices;
using Evvinor.SAT.Abstract;

namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Adapter for the MFe library, mfe.dll. MFETanca and MFEGertec bind to the same file and derive from this class.
    /// </summary>
    public class MFEElginSmart : SATBase
    {
        #region imports

        /// <summary>
        /// StdCall, EntryPoint and the parameter order must match the exports of the MFe library
        /// exactly. Each string parameter is marshalled as a null-terminated ANSI string, and each
        /// int is passed by value.
        /// </summary>
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "AssociarAssinatura", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr associarAssinatura(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string CNPJvalue, [MarshalAs(UnmanagedType.LPStr)] string assinaturaCNPJs);
        /// <summary>
        /// subComando is the second argument and cUF the last, both ints. The activation code and
        /// the CNPJ sit between them.
        /// </summary>
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "AtivarSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr ativarSAT(int numeroSessao, int subComando, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string CNPJ, int cUF);
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "BloquearSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr bloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "CancelarUltimaVenda", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr cancelarUltimaVenda(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string chave, [MarshalAs(UnmanagedType.LPStr)] string dadosCancelamento);
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "ConfigurarInterfaceDeRede", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr configurarInterfaceDeRede(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosConfiguracao);
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "ConsultarNumeroSessao", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr consultarNumeroSessao(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, int cNumeroDeSessao);
        /// <summary>
        /// This is the one import without an activation code, so ConsultarSAT sends only the
        /// session number.
        /// </summary>
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "ConsultarSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr consultarSAT(int numeroSessao);
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "ConsultarStatusOperacional", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr consultarStatusOperacional(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "DesbloquearSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr desbloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "EnviarDadosVenda", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr enviarDadosVenda(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosVenda);
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "ExtrairLogs", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr extrairLogs(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "TesteFimAFim", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr testeFimAFim(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosVenda);
        /// <summary>
        /// The activation code currently in use comes before opcao and the two copies of the new
        /// code.
        /// </summary>
        [DllImport(Constants.LibaryFiles.MFE_Elgin_Smart, EntryPoint = "TrocarCodigoDeAtivacao", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr trocarCodigoDeAtivacao(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string opcao, [MarshalAs(UnmanagedType.LPStr)] string novoCodigo, [MarshalAs(UnmanagedType.LPStr)] string confNovoCodigo);

        #endregion imports

        #region public ctor

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="fabricante">Objeto que define o fabricante</param>
        /// <param name="codigoAtivacao">Codigo de ativação</param>
        public MFEElginSmart(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao) { }

        #endregion public ctor

        #region Public Methods

        /// <summary>
        /// The returned pointer is only read, never freed, by this class. A zero pointer gives a
        /// null string, which callers must handle.
        /// </summary>
        public override string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs) => Marshal.PtrToStringAnsi(MFEElginSmart.associarAssinatura(NumeroSessao, CodigoAtivacao, CNPJvalue, assinaturaCNPJs));

        /// <summary>
        /// Example: if the shared counter stands at 123455, the read increments it to 123456, and
        /// this command goes out with session number 100000 + 123456 % 900000 = 223456.
        /// </summary>
        public override string AtivarSAT(int subComando, string CNPJ, int cUF) => Marshal.PtrToStringAnsi(MFEElginSmart.ativarSAT(NumeroSessao, subComando, CodigoAtivacao, CNPJ, cUF));

        /// <summary>
        /// BloquearSAT and DesbloquearSAT differ only in the native function called. Both send just
        /// the session number and the activation code.
        /// </summary>
        public override string BloquearSAT() => Marshal.PtrToStringAnsi(MFEElginSmart.bloquearSAT(NumeroSessao, CodigoAtivacao));

        public override string CancelarUltimaVenda(string chave, string dadosCancelamento) => Marshal.PtrToStringAnsi(MFEElginSmart.cancelarUltimaVenda(NumeroSessao, CodigoAtivacao, chave, dadosCancelamento));

        public override string ConfigurarInterfaceDeRede(string dadosConfiguracao) => Marshal.PtrToStringAnsi(MFEElginSmart.configurarInterfaceDeRede(NumeroSessao, CodigoAtivacao, dadosConfiguracao));

        /// <summary>
        /// cNumeroDeSessao is forwarded unchanged, while the call itself carries a new session
        /// number read from NumeroSessao.
        /// </summary>
        public override string ConsultarNumeroSessao(int cNumeroDeSessao) => Marshal.PtrToStringAnsi(MFEElginSmart.consultarNumeroSessao(NumeroSessao, CodigoAtivacao, cNumeroDeSessao));

        /// <summary>
        /// Even without an activation code, this call consumes one number from the shared counter.
        /// </summary>
        public override string ConsultarSAT() => Marshal.PtrToStringAnsi(MFEElginSmart.consultarSAT(NumeroSessao));

        public override string ConsultarStatusOperacional() => Marshal.PtrToStringAnsi(MFEElginSmart.consultarStatusOperacional(NumeroSessao, CodigoAtivacao));

        public override string DesbloquearSAT() => Marshal.PtrToStringAnsi(MFEElginSmart.desbloquearSAT(NumeroSessao, CodigoAtivacao));

        /// <summary>
        /// The whole sale is sent as one ANSI string, and the reply comes back unparsed, exactly as
        /// the library wrote it up to the first null byte.
        /// </summary>
        public override string EnviarDadosVenda(string dadosVenda) => Marshal.PtrToStringAnsi(MFEElginSmart.enviarDadosVenda(NumeroSessao, CodigoAtivacao, dadosVenda));

        public override string ExtrairLogs() => Marshal.PtrToStringAnsi(MFEElginSmart.extrairLogs(NumeroSessao, CodigoAtivacao));

        public override string TesteFimAFim(string dadosVenda) => Marshal.PtrToStringAnsi(MFEElginSmart.testeFimAFim(NumeroSessao, CodigoAtivacao, dadosVenda));

        /// <summary>
        /// This method does not update CodigoAtivacao. The caller must assign the new code to the
        /// property before the next command sends it.
        /// </summary>
        public override string TrocarCodigoDeAtivacao(string opcao, string novoCodigo, string confNovoCodigo) => Marshal.PtrToStringAnsi(MFEElginSmart.trocarCodigoDeAtivacao(NumeroSessao, CodigoAtivacao, opcao, novoCodigo, confNovoCodigo));

        #endregion Public Methods
    }
}
