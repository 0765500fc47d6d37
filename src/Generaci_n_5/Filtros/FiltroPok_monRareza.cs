/*
 * Keeps Pokémon whose Rareza lies between the inclusive bounds given to the constructor, which
 * replaces the default maximum of 255.
 */
namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonRareza : IFiltro
    {
        private byte _MínRareza;
        private byte _MáxRareza = 255;

        public FiltroPokémonRareza(byte mín, byte máx)
        {
            _MínRareza = mín;
            _MáxRareza = máx;
        }

        public bool Apto(object objeto)
        {
            Pokémon pokémon = (Pokémon)objeto;
            return pokémon.Rareza >= _MínRareza && pokémon.Rareza <= _MáxRareza;
        }
    }
}
