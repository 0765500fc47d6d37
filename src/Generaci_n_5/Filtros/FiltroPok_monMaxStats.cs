/*
 * Keeps Pokémon with no stat above its limit: Apto compares the first Stats.NUM_STATS entries
 * pairwise with the limit array and rejects at the first excess.
 */
namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonMaxStats : IFiltro
    {
        protected byte[] _Stats;

        public FiltroPokémonMaxStats(object stats)
        {
            _Stats = (byte[])stats;
        }

        public bool Apto(object objeto)
        {
            Pokémon pokémon = (Pokémon)objeto;

            for (byte i = 0; i < Stats.NUM_STATS; i++)
                if (pokémon.Stats[i] > _Stats[i])
                    return false;

            return true;
        }
    }
}
