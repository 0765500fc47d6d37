/*
 * Keeps Pokémon that have the given ability number in any of three slots; the argument is unboxed
 * as a byte, so a boxed int fails the cast.
 */
namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonHabilidad : IFiltro
    {
        private byte _Habilidad;

        public FiltroPokémonHabilidad(object habilidad)
        {
            _Habilidad = (byte) habilidad;
        }

        public bool Apto(object objeto)
        {
            Pokémon pokémon = (Pokémon)objeto;
            return pokémon.Habilidades[0] == _Habilidad || pokémon.Habilidades[1] == _Habilidad || pokémon.Habilidades[2] == _Habilidad;
        }
    }
}
