/*
 * Wraps the exported functions of the Epson library behind the ISAT commands, one thin override
 * per command. Each override builds its native call from a newly read NumeroSessao, the current
 * CodigoAtivacao and the method's own arguments. It then turns the returned pointer into a managed
 * string with Marshal.PtrToStringAnsi. The session counter is static in SATBase, so Epson calls
 * and calls from every other driver draw numbers from the same sequence. AtualizarSoftwareSAT is
 * left to SATBase and throws NotImplementedException.
 */
using System;
using System.Runtime.InteropServices;
using Evvinor.SAT.Abstract;

namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Adapter for the Epson SAT library, SAT-A10.dll, in the pattern of the other drivers.
    /// </summary>
    public class Epson : SATBase
    {
        #region imports

        /// <summary>
        /// The private extern names differ from the public overrides only in case, and EntryPoint
        /// ties each one to the exported symbol. Renaming a C# method does not change which native
        /// function is called. The CallingConvention and the order and types of the parameters are
        /// what the native side depends on.
        /// </summary>
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "AssociarAssinatura", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr associarAssinatura(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string CNPJvalue, [MarshalAs(UnmanagedType.LPStr)] string assinaturaCNPJs);
        /// <summary>
        /// subComando and cUF travel as plain ints, and the two strings are marshalled as ANSI,
        /// with the activation code placed between the subcommand and the CNPJ.
        /// </summary>
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "AtivarSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr ativarSAT(int numeroSessao, int subComando, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string CNPJ, int cUF);
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "BloquearSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr bloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "CancelarUltimaVenda", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr cancelarUltimaVenda(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string chave, [MarshalAs(UnmanagedType.LPStr)] string dadosCancelamento);
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "ConfigurarInterfaceDeRede", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr configurarInterfaceDeRede(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosConfiguracao);
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "ConsultarNumeroSessao", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr consultarNumeroSessao(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, int cNumeroDeSessao);
        /// <summary>
        /// This import takes only the session number, so the command needs no activation code.
        /// </summary>
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "ConsultarSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr consultarSAT(int numeroSessao);
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "ConsultarStatusOperacional", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr consultarStatusOperacional(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "DesbloquearSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr desbloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "EnviarDadosVenda", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr enviarDadosVenda(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosVenda);
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "ExtrairLogs", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr extrairLogs(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "TesteFimAFim", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr testeFimAFim(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosVenda);
        /// <summary>
        /// There are five arguments in total: the session number, then four ANSI strings.
        /// </summary>
        [DllImport(Constants.LibaryFiles.Epson, EntryPoint = "TrocarCodigoDeAtivacao", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr trocarCodigoDeAtivacao(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string opcao, [MarshalAs(UnmanagedType.LPStr)] string novoCodigo, [MarshalAs(UnmanagedType.LPStr)] string confNovoCodigo);

        #endregion imports

        #region public ctor

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="fabricante">Objeto que define o fabricante</param>
        /// <param name="codigoAtivacao">Codigo de ativação</param>
        public Epson(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao) { }

        #endregion public ctor

        #region Public Methods

        /// <summary>
        /// The reply is copied up to its first null byte. If the library returns a zero pointer,
        /// the method returns null instead of throwing.
        /// </summary>
        public override string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs) => Marshal.PtrToStringAnsi(Epson.associarAssinatura(NumeroSessao, CodigoAtivacao, CNPJvalue, assinaturaCNPJs));

        /// <summary>
        /// Example of the wrap in NumeroSessao: with the counter at 899999, the increment gives
        /// 900000, and 900000 % 900000 = 0, so this command is sent with session number 100000.
        /// </summary>
        public override string AtivarSAT(int subComando, string CNPJ, int cUF) => Marshal.PtrToStringAnsi(Epson.ativarSAT(NumeroSessao, subComando, CodigoAtivacao, CNPJ, cUF));

        public override string BloquearSAT() => Marshal.PtrToStringAnsi(Epson.bloquearSAT(NumeroSessao, CodigoAtivacao));

        /// <summary>
        /// chave is passed before dadosCancelamento, matching the import. Swapping them would still
        /// compile, because both parameters are strings.
        /// </summary>
        public override string CancelarUltimaVenda(string chave, string dadosCancelamento) => Marshal.PtrToStringAnsi(Epson.cancelarUltimaVenda(NumeroSessao, CodigoAtivacao, chave, dadosCancelamento));

        public override string ConfigurarInterfaceDeRede(string dadosConfiguracao) => Marshal.PtrToStringAnsi(Epson.configurarInterfaceDeRede(NumeroSessao, CodigoAtivacao, dadosConfiguracao));

        /// <summary>
        /// The session being asked about is the caller's cNumeroDeSessao. It is not the number this
        /// call reads from NumeroSessao, which is new.
        /// </summary>
        public override string ConsultarNumeroSessao(int cNumeroDeSessao) => Marshal.PtrToStringAnsi(Epson.consultarNumeroSessao(NumeroSessao, CodigoAtivacao, cNumeroDeSessao));

        public override string ConsultarSAT() => Marshal.PtrToStringAnsi(Epson.consultarSAT(NumeroSessao));

        public override string ConsultarStatusOperacional() => Marshal.PtrToStringAnsi(Epson.consultarStatusOperacional(NumeroSessao, CodigoAtivacao));

        public override string DesbloquearSAT() => Marshal.PtrToStringAnsi(Epson.desbloquearSAT(NumeroSessao, CodigoAtivacao));

        /// <summary>
        /// The sale data goes out as a single ANSI string, and the device's reply is returned
        /// unparsed.
        /// </summary>
        public override string EnviarDadosVenda(string dadosVenda) => Marshal.PtrToStringAnsi(Epson.enviarDadosVenda(NumeroSessao, CodigoAtivacao, dadosVenda));

        public override string ExtrairLogs() => Marshal.PtrToStringAnsi(Epson.extrairLogs(NumeroSessao, CodigoAtivacao));

        public override string TesteFimAFim(string dadosVenda) => Marshal.PtrToStringAnsi(Epson.testeFimAFim(NumeroSessao, CodigoAtivacao, dadosVenda));

        /// <summary>
        /// After a successful code change, the CodigoAtivacao property still holds the old code
        /// until the caller assigns the new one.
        /// </summary>
        public override string TrocarCodigoDeAtivacao(string opcao, string novoCodigo, string confNovoCodigo) => Marshal.PtrToStringAnsi(Epson.trocarCodigoDeAtivacao(NumeroSessao, CodigoAtivacao, opcao, novoCodigo, confNovoCodigo));

        #endregion Public Methods
    }
}
