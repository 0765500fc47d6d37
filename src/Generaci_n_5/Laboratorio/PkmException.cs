/*
 * An exception that carries only a message, with three Spanish message texts kept as static
 * strings that callers can pass to it.
 */
namespace PokéLAB.Generación_5.Laboratorio
{
    public class PkmException : System.Exception
    {
        public PkmException(string msg) : base(msg) { }
        public static string MSG_TAMAÑO_INCORRECTO = "Tamaño del bloque incorrecto";
        public static string MSG_NIVEL_INCORRECTO = "El nivel debe estar entre 1 y 100";
        public static string MSG_POKÉMON_INEXISTENTE = "El Pokémon no existe en la Pokédex";
    }
}
