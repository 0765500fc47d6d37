/*
 * Exercises custom WinForms controls without placing them on a form: the ITipo type badge,
 * EnterTextBox's Enter notification, ComboRefrescable's refresh and PictureLink's tooltip.
 * Language-dependent badges swap the shared configuration and restore it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PokéLAB.Componentes;
using PokéLAB.Generación_5;
using Xunit;

namespace PokéLAB.Tests
{
    public class Controles
    {
        [Theory]
        [InlineData((int)EnumIdiomas.ESPAÑOL)]
        [InlineData((int)EnumIdiomas.INGLÉS)]
        public void ITipoMuestraInsigniaDeCadaTipo(int idioma)
        {
            Configuración previa = PropiedadesAplicación.Configuración;
            try
            {
                PropiedadesAplicación.Configuración = new Configuración { IdiomaTipos = (EnumIdiomas)idioma };
                using (var insignia = new ITipo())
                    foreach (EnumTipos tipo in Enum.GetValues(typeof(EnumTipos)))
                    {
                        // Clearing Image first proves that setting Tipo assigned an image rather
                        // than leaving the one from the previous type.
                        insignia.Image = null;
                        insignia.Tipo = tipo;
                        Assert.True(insignia.Image != null, tipo.ToString());
                    }
            }
            finally { PropiedadesAplicación.Configuración = previa; }
        }

        class Caja : EnterTextBox
        {
            /// <summary>
            /// OnKeyDown is protected, so this subclass raises it directly and returns the
            /// arguments for the test to inspect Handled.
            /// </summary>
            public KeyEventArgs Pulsar(Keys tecla) { var e = new KeyEventArgs(tecla); OnKeyDown(e); return e; }
        }

        [Fact]
        public void EnterTextBoxAvisaDeIntro()
        {
            using (var caja = new Caja())
            {
                // Without subscribers, Enter is left unhandled. With one, only Enter is marked
                // handled, and the box is passed as sender.
                Assert.False(caja.Pulsar(Keys.Enter).Handled);
                var remitentes = new List<object>();
                caja.PulsarEnter += (s, e) => remitentes.Add(s);
                Assert.False(caja.Pulsar(Keys.A).Handled);
                Assert.True(caja.Pulsar(Keys.Enter).Handled);
                Assert.Equal(new object[] { caja }, remitentes);
            }
        }

        [Fact]
        public void ComboRefrescableMuestraElCambio()
        {
            var lista = new List<TipoPokémon> { new TipoPokémon(EnumTipos.FUEGO), new TipoPokémon(EnumTipos.AGUA) };
            // Data binding needs a BindingContext, which the control would otherwise get from a
            // parent form.
            using (var combo = new ComboRefrescable { BindingContext = new BindingContext(), DataSource = lista })
            {
                // Changing the bound item does not change the displayed text until Refrescar is
                // called.
                lista[0].Tipo = EnumTipos.PLANTA;
                Assert.Equal("Fuego", combo.Text);
                combo.Refrescar();
                Assert.Equal("Planta", combo.Text);
            }
        }

        [Fact]
        public void PictureLinkMuestraVerboYEnlace()
        {
            using (var enlace = new PictureLink { Link = "http://ejemplo.example", Verbo = "Abre" })
            {
                // The tooltip sits in a private field read by reflection, so renaming that field
                // breaks this test. The expected text is the verb, a colon and the quoted link.
                var tip = (ToolTip)typeof(PictureLink).GetField("toolTip", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(enlace);
                Assert.Equal("Abre: \"http://ejemplo.example\"", tip.GetToolTip(enlace));
            }
        }
    }
}
