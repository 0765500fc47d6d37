using System;

using PokéLAB.Actualizaciones;

namespace PokéLAB.Descargas
{
    /// <summary>
    /// Static holder for the newest version reported by the online service; every caller shares one
    /// cached value.
    /// </summary>
    public class Actualizador
    {
        /// <summary>
        /// Starts as a default Versión so that ÚltimaVersión and HayActualizaciónDisponible(false)
        /// have a value to read before any online query has run.
        /// </summary>
        private static Versión _ÚltimaVersión = new Versión();

        /// <summary>Devuelve la última versión disponible en el servidor.</summary>
        public static Versión ÚltimaVersión
        {
            // Returns the cached value as of the last successful query; reading it never contacts
            // the service.
            get { return _ÚltimaVersión; }
        }

        /// <summary>Comprueba la última versión disponible en el servidor.</summary>
        public static void ConsultarÚltimaVersiónDisponible()
        {
            // Se comprueba en Internet cuál es la última versión disponible para descargar!
            try
            {
                // The cached version is replaced only when the service call returns; if it throws,
                // the previous value stays in place.
                _ÚltimaVersión = PokéLAB.Online.ServiciosPokéLAB.Servicios.Actualizaciones.ObtenerÚltimaVersión(PropiedadesAplicación.Versión);
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as ActualizadorException so callers catch one type;
                // only the message text of the original error is kept.
                throw new ActualizadorException("Error al consultar la última versión disponible:\r\n" + ex.Message);
            }
        }

        /// <summary>Indica si hay una nueva actualización disponible.</summary>
        /// <param name="consultarOnline">Indica si se ha de realizar la petición online.</param>
        public static bool HayActualizaciónDisponible(bool consultarOnline)
        {
            // Se comprueba en Internet cuál es la última versión disponible para descargar!
            if (consultarOnline)
                ConsultarÚltimaVersiónDisponible();

            // Se devuelve el resultado de la comparación.
            return _ÚltimaVersión.ID > PropiedadesAplicación.Versión;
        }
    }

    /// <summary>
    /// Raised by Actualizador when the online version query fails.
    /// </summary>
    public class ActualizadorException : Exception
    {
        public ActualizadorException(string msg) : base(msg) { }
    }
}
