namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Jetway SAT: same library as Tanca, SAT.dll.
    /// </summary>
    public class Jetway : Tanca
    {
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="fabricante">Objeto que define o fabricante</param>
        /// <param name="codigoAtivacao">Codigo de ativação</param>
        public Jetway(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao) { }
    }
}
