namespace PokéLAB.Generación_5.Laboratorio
{
    public class PkmException : System.Exception
    {
        /// <summary>
        /// Thrown with a message such as MSG_TAMAÑO_INCORRECTO when a data block has the wrong
        /// size.
        /// </summary>
        public PkmException(string msg) : base(msg) { }
        public static string MSG_TAMAÑO_INCORRECTO = "Tamaño del bloque incorrecto";
    }
}
