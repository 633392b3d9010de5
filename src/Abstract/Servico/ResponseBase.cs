using System;
using System.Text;
using System.Xml.Serialization;

namespace Evvinor.SAT.Abstract.Servico
{
    /// <summary>
    /// Classe base para retornar a resposta dos serviços web
    /// </summary>
    public abstract class ResponseBase
    {
        #region Private Fields

        private string _Mensagem;
        private string _CodigoMensagem;
        private string _CodigoSEFAZ;
        private string _MensagemSEFAZ;

        #endregion Private Fields

        #region Private Properties

        /// <summary>
        /// Retorna o arquivo do CFe convertido
        /// </summary>
        private string _ArquivoCFe { get; set; }

        #endregion Private Properties

        #region Protected methods

        /// <summary>
        /// Converte a string do response em um array para pegar as informações retornadas pelo equipamento SAT
        /// </summary>
        /// <param name="response">string com o retorno do equipamento SAT</param>
        /// <returns>Array com o retorno do equipamento SAT</returns>
        protected internal string[] ConverterResposta(string response)
        {
            // Fields are split on '|' with empty entries kept, so positions stay fixed. For
            // example, "123|Ativado||" gives four fields, and the last two are empty. An empty
            // reply gives one empty field, and a null reply throws NullReferenceException.
            var retorno = response.Split('|');
            var resposta = new string[retorno.Length];

            for (int i = 0; i < retorno.Length; i++)
            {
                resposta[i] = retorno[i];
            }

            return resposta;
        }

        #endregion Protected methods

        #region Public Properties

        /// <summary>
        /// Retorna o arquivo do CFe convertido
        /// </summary>
        public string ArquivoCFe
        {
            get
            {
                return _ArquivoCFe;
            }
            set
            {
                // Null or empty is stored as an empty string. Before any assignment the getter
                // still returns null.
                if (String.IsNullOrEmpty(value))
                {
                    _ArquivoCFe = String.Empty;
                }
                else
                {
                    // The value must be Base64, or FormatException is thrown. Decoded bytes are
                    // read as UTF-8, the encoding of the CFe XML.
                    _ArquivoCFe = Encoding.UTF8.GetString(Convert.FromBase64String(value));
                }
            }
        }

        /// <summary>
        /// Timestamp (AAAAMMDDHHMMSS) da resposta
        /// </summary>
        public string TimeStamp { get; set; }

        /// <summary>
        /// Codigo de retorno da mensagem
        /// </summary>
        public string CodigoMensagem
        {
            get
            {
                // Null is replaced by an empty string and cached, so this getter never returns
                // null, even after a null assignment. The other message properties follow the same
                // rule.
                if (String.IsNullOrEmpty(_CodigoMensagem))
                {
                    _CodigoMensagem = string.Empty;
                }

                return _CodigoMensagem;
            }
            set
            {
                _CodigoMensagem = value;
            }
        }

        /// <summary>
        /// Codigo pré definido pelo equipamento SAT
        /// </summary>
        public string CodigoSEFAZ
        {
            get
            {
                if (String.IsNullOrEmpty(_CodigoSEFAZ))
                {
                    _CodigoSEFAZ = string.Empty;
                }

                return _CodigoSEFAZ;
            }
            set
            {
                _CodigoSEFAZ = value;
            }
        }

        /// <summary>
        /// Mensagem de retorno do equipamento SAT
        /// </summary>
        public string Mensagem
        {
            get
            {
                if (String.IsNullOrEmpty(_Mensagem))
                {
                    _Mensagem = string.Empty;
                }

                return _Mensagem;
            }
            set
            {
                _Mensagem = value;
            }
        }

        /// <summary>
        /// Mensagem padrão da sefaz
        /// </summary>
        public string MensagemSEFAZ
        {
            get
            {
                if (String.IsNullOrEmpty(_MensagemSEFAZ))
                {
                    _MensagemSEFAZ = string.Empty;
                }

                return _MensagemSEFAZ;
            }
            set
            {
                _MensagemSEFAZ = value;
            }
        }

        #endregion Public Properties
    }
}
