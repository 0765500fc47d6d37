namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonMaxStats : IFiltro
    {
        protected byte[] stats;

        public FiltroPokémonMaxStats(object filtro)
        {
            // Needs six values aligned with Pokémon.Stats; a stat above its entry rejects.
            stats = (byte[])filtro;
        }

        public bool Apto(object o)
        {
            Pokémon pokémon = (Pokémon)o;

            for (byte i = 0; i < Stats.NUM_STATS; i++)
                if (pokémon.Stats[i] > stats[i])
                    return false;

            return true;
        }
    }
}
