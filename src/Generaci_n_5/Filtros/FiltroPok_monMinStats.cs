/*
 * Keeps Pokémon with no stat below its minimum: Apto compares the first Stats.NUM_STATS entries
 * pairwise with the given array and rejects at the first shortfall.
 */
namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonMinStats : IFiltro
    {
        protected byte[] _Stats;

        public FiltroPokémonMinStats(object stats)
        {
            _Stats = (byte[])stats;
        }

        public bool Apto(object objeto)
        {
            Pokémon pokémon = (Pokémon)objeto;

            for (byte i = 0; i < Stats.NUM_STATS; i++)
                if (pokémon.Stats[i] < _Stats[i])
                    return false;

            return true;
        }
    }
}
