namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonMinStats : IFiltro
    {
        protected byte[] stats;

        public FiltroPokémonMinStats(object filtro)
        {
            // The array must hold at least six values, one per stat, in the same order as
            // Pokémon.Stats.
            stats = (byte[])filtro;
        }

        public bool Apto(object o)
        {
            Pokémon pokémon = (Pokémon)o;

            for (byte i = 0; i < Stats.NUM_STATS; i++)
                if (pokémon.Stats[i] < stats[i])
                    return false;

            return true;
        }
    }
}
