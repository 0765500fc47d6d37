/*
 * Tests settings persistence, the undo/redo history, two string helpers and file-extension
 * registration in the live registry. The configuration test swaps the shared static
 * PropiedadesAplicación.Configuración and writes a file beside the executable. The registry test
 * creates keys under HKEY_CLASSES_ROOT. Each of them deletes or restores what it touched in a
 * finally block, so a failed assertion leaves nothing behind for later tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace PokéLAB.Tests
{
    public class Ajustes
    {
        [Fact]
        public void ConfiguraciónGuardadaSeRecupera()
        {
            // The configuration is static and shared by every test, so the previous object is kept
            // here and put back in finally.
            Configuración previa = PropiedadesAplicación.Configuración;
            try
            {
                // TipoImagenCajaPokémon is not set here, so the later check expects it to come
                // back from the file with its default, FRONTAL.
                PropiedadesAplicación.Configuración = new Configuración { IdiomaTipos = EnumIdiomas.INGLÉS, AvisoSumaIVs = 100, Animaciones = true, UsuarioPokéLABOnline = "Áureo" };
                // GuardarConfiguración and CargarConfiguración return an exception instead of
                // throwing it; null means the operation succeeded.
                Assert.Null(PropiedadesAplicación.GuardarConfiguración());
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "pokélab.configuración.xml")));
                // A blank object is installed first, so the values checked below can only have
                // come from the saved file.
                PropiedadesAplicación.Configuración = new Configuración();
                Assert.Null(PropiedadesAplicación.CargarConfiguración());
                Configuración leída = PropiedadesAplicación.Configuración;
                Assert.Equal(new object[] { EnumIdiomas.INGLÉS, 100, true, "Áureo", TipoImagenCajaPokémon.FRONTAL },
                    new object[] { leída.IdiomaTipos, leída.AvisoSumaIVs, leída.Animaciones, leída.UsuarioPokéLABOnline, leída.TipoImagenCajaPokémon });

                File.Delete(PropiedadesAplicación.FicheroConfiguración);
                // With the file gone, loading is expected to return a FileNotFoundException rather
                // than throw it.
                Assert.IsType<FileNotFoundException>(PropiedadesAplicación.CargarConfiguración());
                // A failed load must leave the current configuration object in place rather than
                // replace it with defaults.
                Assert.Same(leída, PropiedadesAplicación.Configuración);
            }
            finally
            {
                // File.Delete does not throw for a missing file, so this cleanup is harmless after
                // the delete inside the try block.
                File.Delete(PropiedadesAplicación.FicheroConfiguración);
                PropiedadesAplicación.Configuración = previa;
            }
        }

        /// <summary>
        /// Cloneable value that lets the test see whether Historial stores copies or the references
        /// it was given.
        /// </summary>
        class Valor : ICloneable
        {
            public int N;
            public object Clone() { return new Valor { N = N }; }
        }

        [Fact]
        public void HistorialDeshaceYRehace()
        {
            var original = new Valor { N = 1 };
            var h = new Historial(original);
            var avisos = new List<string>();
            h.OnDeshacer += (s, e) => avisos.Add("d" + ((Valor)s).N);
            h.OnRehacer += (s, e) => avisos.Add("r" + ((Valor)s).N);
            // Changing the original after construction is the probe: the final undo returns 1 and
            // h[0] still holds 1, so Historial kept a clone.
            original.N = 5;
            h.SetValor(new Valor { N = 2 });
            h.SetValor(new Valor { N = 3 });

            // The history holds 1, 2, 3 with the index on 3. Each event passes the value being
            // left as sender. Undo to 2 logs "d3", and redo to 3 logs "r2". The second redo at the
            // end logs nothing. The next two undos log "d3" and "d2", and the third undo at the
            // start logs nothing.
            h.Deshacer();
            Assert.Equal(2, ((Valor)h.Objeto).N);
            h.Rehacer();
            h.Rehacer();
            Assert.Equal(3, ((Valor)h.Objeto).N);
            h.Deshacer();
            h.Deshacer();
            h.Deshacer();
            Assert.Equal(1, ((Valor)h.Objeto).N);
            Assert.Equal(new[] { "d3", "r2", "d3", "d2" }, avisos);

            // SetValor after undoing to the first entry drops the redo entries, leaving 1, 9 with
            // Count 2 and Index 1. The following Rehacer has nothing to redo and raises no event,
            // so the log stays at 4.
            h.SetValor(new Valor { N = 9 });
            h.Rehacer();
            Assert.Equal(new object[] { 2, 1, 9 }, new object[] { h.Count, h.Index, ((Valor)h.Objeto).N });
            Assert.Equal(1, ((Valor)h[0]).N);
            Assert.Equal(4, avisos.Count);
        }

        [Theory]
        [InlineData("Poké Ball (X)", "pokeballx")]
        [InlineData("ÁRBOL\tÚnico\r\n", "arbolunico")]
        [InlineData("Niño's Pingüino", "niñospingüino")]
        public void Simplificado(string cadena, string esperado)
        {
            // The cases expect lowercase output with spaces, tabs, line breaks and punctuation
            // removed. Accents are dropped from á, é and ú, but ñ and ü are kept as they are.
            Assert.Equal(esperado, Utilidades.Simplificado(cadena));
        }

        [Fact]
        public void Enumerar()
        {
            Assert.Equal("1, a, 2.5", Utilidades.Enumerar(new List<object> { 1, "a", 2.5 }, ", "));
            Assert.Equal("", Utilidades.Enumerar((List<object>)null, ", "));
            // Overloads with a bool mask keep only the positions marked true, and a labels array
            // adds a "label: " prefix. Here 1 and 3 survive with labels a and c. A null list or an
            // all-false mask gives an empty string.
            Assert.Equal("a: 1, c: 3", Utilidades.Enumerar(new long[] { 1, 2, 3 }, new[] { true, false, true }, new object[] { "a", null, "c" }, ", "));
            Assert.Equal("2;3", Utilidades.Enumerar(new byte[] { 1, 2, 3 }, new[] { false, true, true }, ";"));
            Assert.Equal("1;2", Utilidades.Enumerar(new byte[] { 1, 2 }, ";"));
            Assert.Equal("x: -7", Utilidades.Enumerar(new[] { 5, -7 }, new[] { false, true }, new object[] { "y", "x" }, " "));
            Assert.Equal("b", Utilidades.Enumerar(new object[] { "a", "b" }, new[] { false, true }, "-"));
            Assert.Equal("", Utilidades.Enumerar(new long[] { 1 }, new[] { false }, "-"));
        }

        [Fact]
        public void AsociaciónDeExtensiones()
        {
            // The random eight-character suffix makes the extension and the ProgID unique, so the
            // test never touches an existing association.
            string clave = Guid.NewGuid().ToString("N").Substring(0, 8), ext = "pkl" + clave, progId = "PokéLAB.Prueba." + clave;
            try
            {
                Assert.False(UtilRegistry.Existe(ext));
                // The first association registers the description "Prueba" and an "editar" verb
                // that points at the given path.
                Assert.True(UtilRegistry.AsociarExtensión(ext, "/ruta a/pokélab.exe", progId, "editar", "Prueba"));
                Assert.True(UtilRegistry.Existe(ext));
                Assert.Equal(progId, UtilRegistry.GetProgId("." + ext));
                // The dotted form is accepted too. Re-associating an extension that is already
                // registered keeps the first ProgID, because the checks below open progId and not
                // "OtroId". It also adds an open command for the new path.
                Assert.True(UtilRegistry.AsociarExtensión("." + ext, "/otra/pokélab.exe", "OtroId"));
                using (RegistryKey k = Registry.ClassesRoot.OpenSubKey(progId))
                {
                    Assert.Equal("Prueba", k.GetValue(""));
                    // The command quotes both the executable path, which contains a space, and the
                    // %1 argument.
                    Assert.Equal("\"/ruta a/pokélab.exe\" \"%1\"", k.OpenSubKey(@"shell\editar\command").GetValue(""));
                    Assert.Equal("\"/otra/pokélab.exe\" \"%1\"", k.OpenSubKey(@"shell\open\command").GetValue(""));
                }

                // Asking to remove "Open" with a capital letter is expected to return false and
                // leave the open key in place.
                Assert.False(UtilRegistry.QuitarComandoExtensión(ext, "Open"));
                Assert.True(UtilRegistry.QuitarComandoExtensión(ext, "editar"));
                Assert.False(UtilRegistry.QuitarComandoExtensión(ext, "editar"));
                using (RegistryKey k = Registry.ClassesRoot.OpenSubKey(progId))
                    Assert.Equal(new[] { "open" }, k.OpenSubKey("shell").GetSubKeyNames());

                // Unregistering removes both the extension key and the ProgID key, and a second
                // call returns false.
                Assert.True(UtilRegistry.DesasociarExtensión(ext));
                Assert.False(UtilRegistry.Existe(ext));
                Assert.Null(Registry.ClassesRoot.OpenSubKey(progId));
                Assert.False(UtilRegistry.DesasociarExtensión(ext));
            }
            finally
            {
                // Passing false makes DeleteSubKeyTree ignore missing keys, so cleanup works
                // whether or not the test reached its end.
                Registry.ClassesRoot.DeleteSubKeyTree("." + ext, false);
                Registry.ClassesRoot.DeleteSubKeyTree(progId, false);
            }
        }
    }
}
