/*
 * Keeps Pokémon whose PasosHuevo lies between the inclusive byte bounds; the constructor always
 * replaces the default maximum of 255 with its own argument.
 */
namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonPasosHuevo : IFiltro
    {
        private byte _MínPasosHuevo;
        private byte _MáxPasosHuevo = 255;

        public FiltroPokémonPasosHuevo(byte mín, byte máx)
        {
            _MínPasosHuevo = mín;
            _MáxPasosHuevo = máx;
        }

        public bool Apto(object objeto)
        {
            Pokémon pokémon = (Pokémon)objeto;
            return pokémon.PasosHuevo >= _MínPasosHuevo && pokémon.PasosHuevo <= _MáxPasosHuevo;
        }
    }
}
