using System;
using System.Threading;
using Evvinor.SAT.Interfaces;

namespace Evvinor.SAT.Abstract
{
    /// <summary>
    /// Classe base dos drivers SAT e MFe: guarda o fabricante e o código de ativação e numera as sessões
    /// </summary>
    public abstract class SATBase : ISAT
    {
        #region Private Fields

        private static int _ultimaSessao = new Random().Next(900000);

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="fabricante">Fabricante do equipamento</param>
        /// <param name="codigoAtivacao">Código de ativação</param>
        protected SATBase(Enuns.Fabricante fabricante, string codigoAtivacao)
        {
            Fabricante = fabricante;
            CodigoAtivacao = codigoAtivacao;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Fabricante do equipamento
        /// </summary>
        public Enuns.Fabricante Fabricante { get; }

        /// <summary>
        /// Código de ativação enviado em cada comando
        /// </summary>
        public string CodigoAtivacao { get; set; }

        /// <summary>
        /// Número de sessão de 6 dígitos, outro a cada leitura, para que o equipamento não confunda as respostas
        /// </summary>
        public int NumeroSessao => 100000 + Interlocked.Increment(ref _ultimaSessao) % 900000;

        #endregion Public Properties

        #region Public Methods

        public abstract string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs);

        public abstract string AtivarSAT(int subComando, string CNPJ, int cUF);

        /// <summary>
        /// Só alguns fabricantes atendem este comando
        /// </summary>
        public virtual string AtualizarSoftwareSAT()
        {
            throw new NotImplementedException();
        }

        public abstract string BloquearSAT();

        public abstract string CancelarUltimaVenda(string chave, string dadosCancelamento);

        public abstract string ConfigurarInterfaceDeRede(string dadosConfiguracao);

        public abstract string ConsultarNumeroSessao(int cNumeroDeSessao);

        public abstract string ConsultarSAT();

        public abstract string ConsultarStatusOperacional();

        public abstract string DesbloquearSAT();

        public abstract string EnviarDadosVenda(string dadosVenda);

        public abstract string ExtrairLogs();

        public abstract string TesteFimAFim(string dadosVenda);

        public abstract string TrocarCodigoDeAtivacao(string opcao, string novoCodigo, string confNovoCodigo);

        #endregion Public Methods
    }
}
