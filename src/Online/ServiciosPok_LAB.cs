using PokéLAB.Actualizaciones;
using PokéLAB.CategoríasPokémon;
using PokéLAB.Pokémons;

namespace PokéLAB.Online
{
    /// <summary>
    /// Acceso a los servicios web de PokéLAB Online y a la sesión del usuario que guarda la configuración.
    /// </summary>
    public static class ServiciosPokéLAB
    {
        #region Servicios

        /// <summary>
        /// Proxies de los servicios, creados en cada acceso en la dirección que tenga entonces la configuración.
        /// </summary>
        public static class Servicios
        {
            /// <summary>Servicio de consulta de versiones.</summary>
            public static wsActualizaciones Actualizaciones
            {
                get { return new wsActualizaciones() { Url = Url("wsActualizaciones.asmx") }; }
            }

            /// <summary>Servicio de pokémon guardados.</summary>
            public static wsPokémons Pokémons
            {
                get { return new wsPokémons() { Url = Url("wsPokémons.asmx") }; }
            }

            /// <summary>Servicio de categorías de pokémon.</summary>
            public static wsCategoríasPokémon CategoríasPokémon
            {
                get { return new wsCategoríasPokémon() { Url = Url("wsCategoríasPokémon.asmx") }; }
            }

            private static string Url(string servicio)
            {
                return PropiedadesAplicación.Configuración.UrlServiciosPokéLABOnline + "/" + servicio;
            }
        }

        #endregion

        #region Sesión

        /// <summary>
        /// Usuario y sesión de PokéLAB Online guardados en la configuración.
        /// </summary>
        public static class Sesión
        {
            /// <summary>Nombre del usuario.</summary>
            public static string Usuario
            {
                get { return PropiedadesAplicación.Configuración.UsuarioPokéLABOnline; }
            }

            /// <summary>Identificador de la sesión.</summary>
            public static int ID
            {
                get { return PropiedadesAplicación.Configuración.SesiónPokéLABOnline; }
            }
        }

        #endregion
    }
}
