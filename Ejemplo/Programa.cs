using System;
using PokéLAB.Generación_5;
using PokéLAB.Generación_5.Laboratorio;

namespace PokéLAB.Ejemplo
{
    /// <summary>
    /// Ejemplo de uso de la biblioteca: hace la parte del programa anfitrión (carga la configuración y las tablas),
    /// lee el fichero de equipo (.tp) que recibe y escribe su resumen.
    /// Uso: mono Ejemplo.exe equipo.tp
    /// </summary>
    public static class Programa
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Uso: Ejemplo.exe <fichero ." + PO.ExtensiónFichero + ">");
                return 1;
            }

            // Sin fichero de configuración junto al ejecutable se usan los valores por defecto
            PropiedadesAplicación.CargarConfiguración();
            // Carga también el Movedex, el Objetodex, las habilidades y la tabla de experiencia
            Pokédex.Cargar();

            PO equipo = new PO();
            equipo.Cargar(args[0]);
            Console.WriteLine(equipo.ToStringDetalle());
            return 0;
        }
    }
}
