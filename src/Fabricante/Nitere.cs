namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Nitere SAT: same library as Elgin, dllsat.dll.
    /// </summary>
    public class Nitere : Elgin
    {
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="fabricante">Objeto que define o fabricante</param>
        /// <param name="codigoAtivacao">Codigo de ativação</param>
        public Nitere(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao) { }
    }
}
