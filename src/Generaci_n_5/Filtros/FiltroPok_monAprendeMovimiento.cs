/*
 * Keeps Pokémon whose own move lists contain a given move, matched by Número across
 * MovimientosNivel, MovimientosMTMO, MovimientosHuevo and MovimientosTutor. The first two lists
 * hold entries that wrap the move in a Movimiento property, while the last two hold the moves
 * directly.
 */
using PokéLAB.Generación_5;

namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonAprendeMovimiento : IFiltro
    {
        private Movimiento _Movimiento;

        public Movimiento Movimiento
        {
            get { return _Movimiento; }
            set { _Movimiento = value; }
        }

        public FiltroPokémonAprendeMovimiento(object movimiento)
        {
            _Movimiento = (Movimiento)movimiento;
        }

        /// <summary>
        /// This constructor leaves Movimiento null, so the property must be set before Apto runs;
        /// otherwise reading its Número throws a NullReferenceException.
        /// </summary>
        public FiltroPokémonAprendeMovimiento() { }

        public bool Apto(object objeto)
        {
            Pokémon pokémon = (Pokémon)objeto;
            bool encontrado = false;

            // Each loop also tests !encontrado, so after the first hit the rest of that list and
            // every later list are skipped.
            for (int i = 0; i < pokémon.MovimientosNivel.Count && !encontrado; i++)
                if (pokémon.MovimientosNivel[i].Movimiento.Número == this.Movimiento.Número)
                    encontrado = true;
            for (int i = 0; i < pokémon.MovimientosMTMO.Count && !encontrado; i++)
                if (pokémon.MovimientosMTMO[i].Movimiento.Número == this.Movimiento.Número)
                    encontrado = true;
            for (int i = 0; i < pokémon.MovimientosHuevo.Count && !encontrado; i++)
                if (pokémon.MovimientosHuevo[i].Número == this.Movimiento.Número)
                    encontrado = true;
            for (int i = 0; i < pokémon.MovimientosTutor.Count && !encontrado; i++)
                if (pokémon.MovimientosTutor[i].Número == this.Movimiento.Número)
                    encontrado = true;

            return encontrado;
        }
    }
}
