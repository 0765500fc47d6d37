/*
 * Rewrites two runs of two-byte slots in a Pkm block, 0x4A-0x5D and 0x6A-0x77, by fill rules and
 * returns a new Pkm built from the result. Corregir reads bit 0 of the byte at Pkm.OFFSET_FORMA as
 * the resellado flag and the byte at 0x5F as a selector, and uses them to pick a cascade for each
 * region. A cascade walks the slots in ascending order, and in most steps a slot that is 00 00 or
 * 0xFF 0xFF makes the next slot blank, 0xFF-filled or a fixed pair, while slots holding other
 * values are kept. Each edit lands in the array from pkm.Datos and is then appended to a
 * MemoryStream, one byte per offset in offset order. That stream is read back into a fresh array
 * of Pkm.TAMAÑO_BLOQUE bytes, which is passed to the Pkm constructor.
 */
using System;
using System.IO;

using PokéLAB.Generación_5.Laboratorio;

namespace PokéLAB.Colaboraciones.Zalsalix
{
    /// <summary>
    /// Holds no fields; its one static method does all the work, so calls share no state and need
    /// no set-up.
    /// </summary>
    public class PokeTBFixer_V5
    {
        /// <summary>
        /// Every edit to 0x4A-0x5D and 0x6A-0x77 is decided from bytes of the same block
        /// (0x08-0x09, 0x48-0x49, 0x5F, 0x68-0x69, 0x7E-0x81 and the byte at Pkm.OFFSET_FORMA) and
        /// from the slot values themselves, so the same input bytes give the same output bytes.
        /// </summary>
        public static Pkm Corregir(Pkm pkm)
        {
            // Edits are made in this array before each byte is copied to the stream, and later
            // tests read bytes that earlier steps already changed, so the cascade depends on
            // updating it in place. Whether pkm itself sees the changes depends on what Datos
            // returns.
            byte[] data = pkm.Datos;

            string dígitoRelleno = "0";

            // Leemos Info Generacion-5
            // ========================

            // Leemos y modificamos recordatorios contra el Resellado.
            // =========================================================

            string byteFormaBinario = Convert.ToString(data[Pkm.OFFSET_FORMA], 2);

            // Convert.ToString(byte, 2) drops leading zeros, so the text is 1 to 8 characters
            // long, and each branch prepends 8 minus that length zeros. For example 0x05 gives
            // "101" (length 3) and becomes "00000101", and 0x00 gives "0" and becomes "00000000".
            // Values 0x80 and up already have eight digits and skip every branch.
            if (byteFormaBinario.Length == 1)
            {
                byteFormaBinario = dígitoRelleno + dígitoRelleno + dígitoRelleno + dígitoRelleno + dígitoRelleno + dígitoRelleno + dígitoRelleno + byteFormaBinario;
            }

            else if (byteFormaBinario.Length == 2)
            {
                byteFormaBinario = dígitoRelleno + dígitoRelleno + dígitoRelleno + dígitoRelleno + dígitoRelleno + dígitoRelleno + byteFormaBinario;
            }

            else if (byteFormaBinario.Length == 3)
            {
                byteFormaBinario = dígitoRelleno + dígitoRelleno + dígitoRelleno + dígitoRelleno + dígitoRelleno + byteFormaBinario;
            }

            else if (byteFormaBinario.Length == 4)
            {
                byteFormaBinario = dígitoRelleno + dígitoRelleno + dígitoRelleno + dígitoRelleno + byteFormaBinario;
            }

            else if (byteFormaBinario.Length == 5)
            {
                byteFormaBinario = dígitoRelleno + dígitoRelleno + dígitoRelleno + byteFormaBinario;
            }
            else if (byteFormaBinario.Length == 6)
            {
                byteFormaBinario = dígitoRelleno + dígitoRelleno + byteFormaBinario;
            }
            else if (byteFormaBinario.Length == 7)
            {
                byteFormaBinario = dígitoRelleno + byteFormaBinario;
            }

            // Ends up as 0 or 1, from bit 0 of the byte at Pkm.OFFSET_FORMA. Both regions use it,
            // for some selector values, to choose between a blanking cascade (00 00) and a filling
            // cascade (0xFF 0xFF).
            int resellado = 0;

            // Character 7 of the padded text is the least significant bit. For example 0x41 gives
            // "01000001", so resellado is 1.
            if (byteFormaBinario.Substring(7, 1).Equals("0"))
                resellado = 0; // Original

            else
                resellado = 1; // Resellado

            // Empezamos a modificar los datos nuevos.
            // =======================================

            MemoryStream str = new MemoryStream();

            // Walks every offset of the block and appends one byte per offset to the stream. Each
            // slot region is handled whole on its first offset and then moves i past its end; all
            // other offsets are copied as they are, so the stream order matches offset order and
            // can be read back by position.
            for (int i = 0; i < Pkm.TAMAÑO_BLOQUE; i++)
            {
                // Entered once, at i = 0x4A, and covers ten two-byte slots from 0x4A to 0x5D. The
                // branches differ only in what they write into 0x4A-0x5B; each writes 18 bytes
                // there, after which 0x5C-0x5D get their fixed value, for 20 bytes in all.
                if (i >= 0x4A && i <= 0x5D) // Recordatorios
                {
                    // The byte at 0x5F selects the cascade: 0x01-0x05 and 0x0F take the
                    // fixed-value branch just below, 0x00 and 0x06-0x0E take a branch chosen by
                    // resellado, and values above 0x0F go to the two outer branches further down,
                    // also chosen by resellado.
                    if (data[0x5F] <= 0x0F) // Tipo de Movimientos del Entrenador
                    {
                        if ((data[0x5F] >= 0x01 && data[0x5F] <= 0x05) || data[0x5F] == 0x0F) // Tipo de Entrenador y Otros Siniestros... ^^U
                        {
                            // First-slot rule, repeated in every branch of this region: when
                            // neither byte at 0x48-0x49 is 0xFF and 0x4A-0x4B is 00 00, the slot
                            // is marked 0xFF 0xFF. For example 0x48-0x49 = 0x10 0x00 with a blank
                            // 0x4A-0x4B gives 0xFF 0xFF; if 0x49 were 0xFF the slot would stay
                            // blank.
                            if (data[0x48] != 0xFF && data[0x49] != 0xFF && data[0x4A] == 0x00 && data[0x4B] == 0x00)
                            {
                                data[0x4A] = 0xFF;
                                data[0x4B] = 0xFF;

                                // Each slot is appended right after its value is settled, so the
                                // stream receives the edited bytes in the same order the block
                                // stores them.
                                str.WriteByte(data[0x4A]);
                                str.WriteByte(data[0x4B]);
                            }
                            else
                            {
                                str.WriteByte(data[0x4A]);
                                str.WriteByte(data[0x4B]);
                            }

                            // Each later step reads the slot just settled by the step before it,
                            // so blanks spread forward: once a slot is 0xFF 0xFF or 00 00, the
                            // next slot is cleared, which clears the one after, and so on. Running
                            // the steps out of order would test stale values. A slot holding
                            // another value is kept and halts the spread for one step, but a kept
                            // 00 00 slot starts it again.
                            if ((data[0x4A] == 0xFF && data[0x4B] == 0xFF) || (data[0x4A] == 0x00 && data[0x4B] == 0x00))
                            {
                                data[0x4C] = 0x00;
                                data[0x4D] = 0x00;

                                str.WriteByte(data[0x4C]);
                                str.WriteByte(data[0x4D]);
                            }
                            else
                            {
                                str.WriteByte(data[0x4C]);
                                str.WriteByte(data[0x4D]);
                            }

                            if ((data[0x4C] == 0xFF && data[0x4D] == 0xFF) || (data[0x4C] == 0x00 && data[0x4D] == 0x00))
                            {
                                data[0x4E] = 0x00;
                                data[0x4F] = 0x00;

                                str.WriteByte(data[0x4E]);
                                str.WriteByte(data[0x4F]);
                            }
                            else
                            {
                                str.WriteByte(data[0x4E]);
                                str.WriteByte(data[0x4F]);
                            }

                            // Here a blank or 0xFF-filled 0x4E-0x4F leads to the fixed pair 0x42
                            // 0x00 at 0x50-0x51 instead of a blank, unlike the zero-filling
                            // branches.
                            if ((data[0x4E] == 0xFF && data[0x4F] == 0xFF) || (data[0x4E] == 0x00 && data[0x4F] == 0x00))
                            {
                                data[0x50] = 0x42;
                                data[0x51] = 0x00;

                                str.WriteByte(data[0x50]);
                                str.WriteByte(data[0x51]);
                            }
                            else
                            {
                                str.WriteByte(data[0x50]);
                                str.WriteByte(data[0x51]);
                            }

                            // The last two tests let the 0x42 0x00 written just above carry the
                            // cascade on, since that value is only written after a blank or
                            // 0xFF-filled 0x4E-0x4F. A 0x42 0x00 that was already stored after a
                            // 0x4E-0x4F holding another value does not count, and 0x52-0x53 is
                            // then kept.
                            if ((data[0x50] == 0xFF && data[0x51] == 0xFF) || (data[0x50] == 0x00 && data[0x51] == 0x00) || (data[0x50] == 0x42 && data[0x51] == 0x00 && data[0x4E] == 0x00 && data[0x4F] == 0x00) || (data[0x50] == 0x42 && data[0x51] == 0x00 && data[0x4E] == 0xFF && data[0x4F] == 0xFF))
                            {
                                data[0x52] = 0x00;
                                data[0x53] = 0x00;

                                str.WriteByte(data[0x52]);
                                str.WriteByte(data[0x53]);
                            }
                            else
                            {
                                str.WriteByte(data[0x52]);
                                str.WriteByte(data[0x53]);
                            }

                            if ((data[0x52] == 0xFF && data[0x53] == 0xFF) || (data[0x52] == 0x00 && data[0x53] == 0x00))
                            {
                                data[0x54] = 0x00;
                                data[0x55] = 0x00;

                                str.WriteByte(data[0x54]);
                                str.WriteByte(data[0x55]);
                            }
                            else
                            {
                                str.WriteByte(data[0x54]);
                                str.WriteByte(data[0x55]);
                            }

                            if ((data[0x54] == 0xFF && data[0x55] == 0xFF) || (data[0x54] == 0x00 && data[0x55] == 0x00))
                            {
                                data[0x56] = 0x00;
                                data[0x57] = 0x00;

                                str.WriteByte(data[0x56]);
                                str.WriteByte(data[0x57]);
                            }
                            else
                            {
                                str.WriteByte(data[0x56]);
                                str.WriteByte(data[0x57]);
                            }

                            // A blank or 0xFF-filled 0x56-0x57 leads to the fixed pair 0x84 0x15
                            // at 0x58-0x59.
                            if ((data[0x56] == 0xFF && data[0x57] == 0xFF) || (data[0x56] == 0x00 && data[0x57] == 0x00))
                            {
                                data[0x58] = 0x84;
                                data[0x59] = 0x15;

                                str.WriteByte(data[0x58]);
                                str.WriteByte(data[0x59]);
                            }
                            else
                            {
                                str.WriteByte(data[0x58]);
                                str.WriteByte(data[0x59]);
                            }

                            // Same pattern as at 0x52: 0x5A-0x5B gets 0x0D 0x02 when 0x58-0x59 is
                            // blank or 0xFF-filled, or holds 0x84 0x15 after a blank or
                            // 0xFF-filled 0x56-0x57. Trace with 0x48-0x49 = 0x10 0x00 and every
                            // slot blank: 0x4A becomes FF FF, 0x4C and 0x4E 00 00, 0x50 42 00,
                            // 0x52 to 0x56 00 00, 0x58 84 15 and 0x5A 0D 02.
                            if ((data[0x58] == 0xFF && data[0x59] == 0xFF) || (data[0x58] == 0x00 && data[0x59] == 0x00) || (data[0x58] == 0x84 && data[0x59] == 0x15 && data[0x56] == 0x00 && data[0x57] == 0x00) || (data[0x58] == 0x84 && data[0x59] == 0x15 && data[0x56] == 0xFF && data[0x57] == 0xFF))
                            {
                                data[0x5A] = 0x0D;
                                data[0x5B] = 0x02;

                                str.WriteByte(data[0x5A]);
                                str.WriteByte(data[0x5B]);
                            }
                            else
                            {
                                str.WriteByte(data[0x5A]);
                                str.WriteByte(data[0x5B]);
                            }
                        }
                        else
                        {
                            // For selector values 0x00 and 0x06-0x0E, resellado 0 runs the plain
                            // blanking cascade: after the first-slot rule, each slot from 0x4C to
                            // 0x5A becomes 00 00 whenever the slot before it is 00 00 or 0xFF
                            // 0xFF. Example: 0x4A 21 00, 0x4C 30 00, 0x4E 00 00, 0x50 55 01 keeps
                            // the first three slots, then clears 0x50 and every slot after it
                            // because 0x4E is blank.
                            if (resellado == 0) // Original
                            {
                                if (data[0x48] != 0xFF && data[0x49] != 0xFF && data[0x4A] == 0x00 && data[0x4B] == 0x00)
                                {
                                    data[0x4A] = 0xFF;
                                    data[0x4B] = 0xFF;

                                    str.WriteByte(data[0x4A]);
                                    str.WriteByte(data[0x4B]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x4A]);
                                    str.WriteByte(data[0x4B]);
                                }

                                if ((data[0x4A] == 0xFF && data[0x4B] == 0xFF) || (data[0x4A] == 0x00 && data[0x4B] == 0x00))
                                {
                                    data[0x4C] = 0x00;
                                    data[0x4D] = 0x00;

                                    str.WriteByte(data[0x4C]);
                                    str.WriteByte(data[0x4D]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x4C]);
                                    str.WriteByte(data[0x4D]);
                                }

                                if ((data[0x4C] == 0xFF && data[0x4D] == 0xFF) || (data[0x4C] == 0x00 && data[0x4D] == 0x00))
                                {
                                    data[0x4E] = 0x00;
                                    str.WriteByte(data[0x4E]);
                                    data[0x4F] = 0x00;
                                    str.WriteByte(data[0x4F]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x4E]);
                                    str.WriteByte(data[0x4F]);
                                }

                                if ((data[0x4E] == 0xFF && data[0x4F] == 0xFF) || (data[0x4E] == 0x00 && data[0x4F] == 0x00))
                                {
                                    data[0x50] = 0x00;
                                    str.WriteByte(data[0x50]);
                                    data[0x51] = 0x00;
                                    str.WriteByte(data[0x51]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x50]);
                                    str.WriteByte(data[0x51]);
                                }

                                if ((data[0x50] == 0xFF && data[0x51] == 0xFF) || (data[0x50] == 0x00 && data[0x51] == 0x00))
                                {
                                    data[0x52] = 0x00;
                                    str.WriteByte(data[0x52]);
                                    data[0x53] = 0x00;
                                    str.WriteByte(data[0x53]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x52]);
                                    str.WriteByte(data[0x53]);
                                }

                                if ((data[0x52] == 0xFF && data[0x53] == 0xFF) || (data[0x52] == 0x00 && data[0x53] == 0x00))
                                {
                                    data[0x54] = 0x00;
                                    str.WriteByte(data[0x54]);
                                    data[0x55] = 0x00;
                                    str.WriteByte(data[0x55]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x54]);
                                    str.WriteByte(data[0x55]);
                                }

                                if ((data[0x54] == 0xFF && data[0x55] == 0xFF) || (data[0x54] == 0x00 && data[0x55] == 0x00))
                                {
                                    data[0x56] = 0x00;
                                    str.WriteByte(data[0x56]);
                                    data[0x57] = 0x00;
                                    str.WriteByte(data[0x57]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x56]);
                                    str.WriteByte(data[0x57]);
                                }

                                if ((data[0x56] == 0xFF && data[0x57] == 0xFF) || (data[0x56] == 0x00 && data[0x57] == 0x00))
                                {
                                    data[0x58] = 0x00;
                                    str.WriteByte(data[0x58]);
                                    data[0x59] = 0x00;
                                    str.WriteByte(data[0x59]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x58]);
                                    str.WriteByte(data[0x59]);
                                }

                                if ((data[0x58] == 0xFF && data[0x59] == 0xFF) || (data[0x58] == 0x00 && data[0x59] == 0x00))
                                {
                                    data[0x5A] = 0x00;
                                    str.WriteByte(data[0x5A]);
                                    data[0x5B] = 0x00;
                                    str.WriteByte(data[0x5B]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x5A]);
                                    str.WriteByte(data[0x5B]);
                                }
                            }
                            else // Resellado
                            {
                                // With resellado 1 the same selector values get a filling cascade
                                // instead, so one marked slot early on fills the rest of 0x4A-0x5B
                                // with 0xFF.
                                if (data[0x48] != 0xFF && data[0x49] != 0xFF && data[0x4A] == 0x00 && data[0x4B] == 0x00)
                                {
                                    data[0x4A] = 0xFF;
                                    data[0x4B] = 0xFF;

                                    str.WriteByte(data[0x4A]);
                                    str.WriteByte(data[0x4B]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x4A]);
                                    str.WriteByte(data[0x4B]);
                                }

                                // 0x4C is marked 0xFF 0xFF in two cases: both bytes of 0x4A-0x4B
                                // differ from 0xFF and 0x4C-0x4D is blank, or 0x4A-0x4B is 0xFF
                                // 0xFF. Example: 0x4A 21 00 with a blank 0x4C gives FF FF there
                                // and every later slot follows. A blank 0x4A left by a 0xFF at
                                // 0x48 or 0x49 also qualifies, since 00 differs from 0xFF. A 0x4C
                                // holding 30 00 is kept, and the fill does not pass it unless a
                                // later slot already holds 0xFF 0xFF.
                                if (data[0x4A] != 0xFF && data[0x4B] != 0xFF && data[0x4C] == 0x00 && data[0x4D] == 0x00)
                                {
                                    data[0x4C] = 0xFF;
                                    data[0x4D] = 0xFF;

                                    str.WriteByte(data[0x4C]);
                                    str.WriteByte(data[0x4D]);
                                }
                                else if (data[0x4A] == 0xFF && data[0x4B] == 0xFF)
                                {
                                    data[0x4C] = 0xFF;
                                    data[0x4D] = 0xFF;

                                    str.WriteByte(data[0x4C]);
                                    str.WriteByte(data[0x4D]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x4C]);
                                    str.WriteByte(data[0x4D]);
                                }

                                // From 0x4E to 0x5A a slot is filled only after a slot that is
                                // already 0xFF 0xFF; a blank previous slot leaves the next one as
                                // stored, unlike the branches that treat blanks and 0xFF alike.
                                if (data[0x4C] == 0xFF && data[0x4D] == 0xFF)
                                {
                                    data[0x4E] = 0xFF;
                                    str.WriteByte(data[0x4E]);
                                    data[0x4F] = 0xFF;
                                    str.WriteByte(data[0x4F]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x4E]);
                                    str.WriteByte(data[0x4F]);
                                }

                                if (data[0x4E] == 0xFF && data[0x4F] == 0xFF)
                                {
                                    data[0x50] = 0xFF;
                                    str.WriteByte(data[0x50]);
                                    data[0x51] = 0xFF;
                                    str.WriteByte(data[0x51]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x50]);
                                    str.WriteByte(data[0x51]);
                                }

                                if (data[0x50] == 0xFF && data[0x51] == 0xFF)
                                {
                                    data[0x52] = 0xFF;
                                    str.WriteByte(data[0x52]);
                                    data[0x53] = 0xFF;
                                    str.WriteByte(data[0x53]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x52]);
                                    str.WriteByte(data[0x53]);
                                }

                                if (data[0x52] == 0xFF && data[0x53] == 0xFF)
                                {
                                    data[0x54] = 0xFF;
                                    str.WriteByte(data[0x54]);
                                    data[0x55] = 0xFF;
                                    str.WriteByte(data[0x55]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x54]);
                                    str.WriteByte(data[0x55]);
                                }

                                if (data[0x54] == 0xFF && data[0x55] == 0xFF)
                                {
                                    data[0x56] = 0xFF;
                                    str.WriteByte(data[0x56]);
                                    data[0x57] = 0xFF;
                                    str.WriteByte(data[0x57]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x56]);
                                    str.WriteByte(data[0x57]);
                                }

                                if (data[0x56] == 0xFF && data[0x57] == 0xFF)
                                {
                                    data[0x58] = 0xFF;
                                    str.WriteByte(data[0x58]);
                                    data[0x59] = 0xFF;
                                    str.WriteByte(data[0x59]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x58]);
                                    str.WriteByte(data[0x59]);
                                }

                                if (data[0x58] == 0xFF && data[0x59] == 0xFF)
                                {
                                    data[0x5A] = 0xFF;
                                    str.WriteByte(data[0x5A]);
                                    data[0x5B] = 0xFF;
                                    str.WriteByte(data[0x5B]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x5A]);
                                    str.WriteByte(data[0x5B]);
                                }
                            }
                        }
                    }

                    else if (resellado == 1) // Resellado
                    {
                        // Selector values above 0x0F swap the pairing: resellado 1 runs the
                        // blanking cascade, each slot from 0x4C to 0x5A cleared when the one
                        // before it is 00 00 or 0xFF 0xFF, the same steps as the resellado 0
                        // branch for selectors 0x00 and 0x06-0x0E.
                        if (data[0x48] != 0xFF && data[0x49] != 0xFF && data[0x4A] == 0x00 && data[0x4B] == 0x00)
                        {
                            data[0x4A] = 0xFF;
                            data[0x4B] = 0xFF;

                            str.WriteByte(data[0x4A]);
                            str.WriteByte(data[0x4B]);
                        }
                        else
                        {
                            str.WriteByte(data[0x4A]);
                            str.WriteByte(data[0x4B]);
                        }

                        if ((data[0x4A] == 0xFF && data[0x4B] == 0xFF) || (data[0x4A] == 0x00 && data[0x4B] == 0x00))
                        {
                            data[0x4C] = 0x00;
                            str.WriteByte(data[0x4C]);
                            data[0x4D] = 0x00;
                            str.WriteByte(data[0x4D]);
                        }
                        else
                        {
                            str.WriteByte(data[0x4C]);
                            str.WriteByte(data[0x4D]);
                        }

                        if ((data[0x4C] == 0xFF && data[0x4D] == 0xFF) || (data[0x4C] == 0x00 && data[0x4D] == 0x00))
                        {
                            data[0x4E] = 0x00;
                            str.WriteByte(data[0x4E]);
                            data[0x4F] = 0x00;
                            str.WriteByte(data[0x4F]);
                        }
                        else
                        {
                            str.WriteByte(data[0x4E]);
                            str.WriteByte(data[0x4F]);
                        }

                        if ((data[0x4E] == 0xFF && data[0x4F] == 0xFF) || (data[0x4E] == 0x00 && data[0x4F] == 0x00))
                        {
                            data[0x50] = 0x00;
                            str.WriteByte(data[0x50]);
                            data[0x51] = 0x00;
                            str.WriteByte(data[0x51]);
                        }
                        else
                        {
                            str.WriteByte(data[0x50]);
                            str.WriteByte(data[0x51]);
                        }

                        if ((data[0x50] == 0xFF && data[0x51] == 0xFF) || (data[0x50] == 0x00 && data[0x51] == 0x00))
                        {
                            data[0x52] = 0x00;
                            str.WriteByte(data[0x52]);
                            data[0x53] = 0x00;
                            str.WriteByte(data[0x53]);
                        }
                        else
                        {
                            str.WriteByte(data[0x52]);
                            str.WriteByte(data[0x53]);
                        }

                        if ((data[0x52] == 0xFF && data[0x53] == 0xFF) || (data[0x52] == 0x00 && data[0x53] == 0x00))
                        {
                            data[0x54] = 0x00;
                            str.WriteByte(data[0x54]);
                            data[0x55] = 0x00;
                            str.WriteByte(data[0x55]);
                        }
                        else
                        {
                            str.WriteByte(data[0x54]);
                            str.WriteByte(data[0x55]);
                        }

                        if ((data[0x54] == 0xFF && data[0x55] == 0xFF) || (data[0x54] == 0x00 && data[0x55] == 0x00))
                        {
                            data[0x56] = 0x00;
                            str.WriteByte(data[0x56]);
                            data[0x57] = 0x00;
                            str.WriteByte(data[0x57]);
                        }
                        else
                        {
                            str.WriteByte(data[0x56]);
                            str.WriteByte(data[0x57]);
                        }

                        if ((data[0x56] == 0xFF && data[0x57] == 0xFF) || (data[0x56] == 0x00 && data[0x57] == 0x00))
                        {
                            data[0x58] = 0x00;
                            str.WriteByte(data[0x58]);
                            data[0x59] = 0x00;
                            str.WriteByte(data[0x59]);
                        }
                        else
                        {
                            str.WriteByte(data[0x58]);
                            str.WriteByte(data[0x59]);
                        }

                        if ((data[0x58] == 0xFF && data[0x59] == 0xFF) || (data[0x58] == 0x00 && data[0x59] == 0x00))
                        {
                            data[0x5A] = 0x00;
                            str.WriteByte(data[0x5A]);
                            data[0x5B] = 0x00;
                            str.WriteByte(data[0x5B]);
                        }
                        else
                        {
                            str.WriteByte(data[0x5A]);
                            str.WriteByte(data[0x5B]);
                        }
                    }
                    else
                    {
                        // Selector above 0x0F with resellado 0: each slot from 0x4C to 0x5A
                        // becomes 0xFF 0xFF whenever the slot before it is 00 00 or 0xFF 0xFF.
                        // Example: 0x48 = 0xFF and a blank 0x4A-0x4B skip the first-slot rule,
                        // then the blank 0x4A still fills 0x4C and everything after it with 0xFF.
                        if (data[0x48] != 0xFF && data[0x49] != 0xFF && data[0x4A] == 0x00 && data[0x4B] == 0x00)
                        {
                            data[0x4A] = 0xFF;
                            data[0x4B] = 0xFF;

                            str.WriteByte(data[0x4A]);
                            str.WriteByte(data[0x4B]);
                        }
                        else
                        {
                            str.WriteByte(data[0x4A]);
                            str.WriteByte(data[0x4B]);
                        }

                        if ((data[0x4A] == 0xFF && data[0x4B] == 0xFF) || (data[0x4A] == 0x00 && data[0x4B] == 0x00))
                        {
                            data[0x4C] = 0xFF;
                            str.WriteByte(data[0x4C]);
                            data[0x4D] = 0xFF;
                            str.WriteByte(data[0x4D]);
                        }
                        else
                        {
                            str.WriteByte(data[0x4C]);
                            str.WriteByte(data[0x4D]);
                        }

                        if ((data[0x4C] == 0xFF && data[0x4D] == 0xFF) || (data[0x4C] == 0x00 && data[0x4D] == 0x00))
                        {
                            data[0x4E] = 0xFF;
                            str.WriteByte(data[0x4E]);
                            data[0x4F] = 0xFF;
                            str.WriteByte(data[0x4F]);
                        }
                        else
                        {
                            str.WriteByte(data[0x4E]);
                            str.WriteByte(data[0x4F]);
                        }

                        if ((data[0x4E] == 0xFF && data[0x4F] == 0xFF) || (data[0x4E] == 0x00 && data[0x4F] == 0x00))
                        {
                            data[0x50] = 0xFF;
                            str.WriteByte(data[0x50]);
                            data[0x51] = 0xFF;
                            str.WriteByte(data[0x51]);
                        }
                        else
                        {
                            str.WriteByte(data[0x50]);
                            str.WriteByte(data[0x51]);
                        }

                        if ((data[0x50] == 0xFF && data[0x51] == 0xFF) || (data[0x50] == 0x00 && data[0x51] == 0x00))
                        {
                            data[0x52] = 0xFF;
                            str.WriteByte(data[0x52]);
                            data[0x53] = 0xFF;
                            str.WriteByte(data[0x53]);
                        }
                        else
                        {
                            str.WriteByte(data[0x52]);
                            str.WriteByte(data[0x53]);
                        }

                        if ((data[0x52] == 0xFF && data[0x53] == 0xFF) || (data[0x52] == 0x00 && data[0x53] == 0x00))
                        {
                            data[0x54] = 0xFF;
                            str.WriteByte(data[0x54]);
                            data[0x55] = 0xFF;
                            str.WriteByte(data[0x55]);
                        }
                        else
                        {
                            str.WriteByte(data[0x54]);
                            str.WriteByte(data[0x55]);
                        }

                        if ((data[0x54] == 0xFF && data[0x55] == 0xFF) || (data[0x54] == 0x00 && data[0x55] == 0x00))
                        {
                            data[0x56] = 0xFF;
                            str.WriteByte(data[0x56]);
                            data[0x57] = 0xFF;
                            str.WriteByte(data[0x57]);
                        }
                        else
                        {
                            str.WriteByte(data[0x56]);
                            str.WriteByte(data[0x57]);
                        }

                        if ((data[0x56] == 0xFF && data[0x57] == 0xFF) || (data[0x56] == 0x00 && data[0x57] == 0x00))
                        {
                            data[0x58] = 0xFF;
                            str.WriteByte(data[0x58]);
                            data[0x59] = 0xFF;
                            str.WriteByte(data[0x59]);
                        }
                        else
                        {
                            str.WriteByte(data[0x58]);
                            str.WriteByte(data[0x59]);
                        }

                        if ((data[0x58] == 0xFF && data[0x59] == 0xFF) || (data[0x58] == 0x00 && data[0x59] == 0x00))
                        {
                            data[0x5A] = 0xFF;
                            str.WriteByte(data[0x5A]);
                            data[0x5B] = 0xFF;
                            str.WriteByte(data[0x5B]);
                        }
                        else
                        {
                            str.WriteByte(data[0x5A]);
                            str.WriteByte(data[0x5B]);
                        }
                    }

                    // All branches end the region the same way: 0x5C-0x5D is set to 0xFF 0xFF
                    // whatever it held, and written after 0x5A-0x5B to keep offset order.
                    data[0x5C] = 0xFF;
                    data[0x5D] = 0xFF;
                    str.WriteByte(data[0x5C]);
                    str.WriteByte(data[0x5D]);

                    // Skips the rest of the region: the loop increment moves i to 0x5E, the first
                    // offset after the 20 bytes just written. Without it, offsets 0x4B-0x5D would
                    // each re-enter this block and append the region again, lengthening the stream
                    // and shifting every later byte.
                    i = 0x5D;
                }

                else if (i >= 0x6A && i <= 0x73) // Recordatorios
                {
                    // Entered once, at i = 0x6A, after 0x5E-0x69 were copied plainly. It settles
                    // six slots, 0x6A to 0x75 (12 bytes), using the same 0x5F selector and
                    // resellado flag as the first region; 0x76-0x77 are handled by the i == 0x77
                    // case.
                    if (data[0x5F] <= 0x0F) // Tipo de Movimientos del Entrenador
                    {
                        if ((data[0x5F] >= 0x01 && data[0x5F] <= 0x05) || data[0x5F] == 0x0F) // Tipo de Entrenador y Otros Siniestros... ^^U
                        {
                            // Same first-slot rule as at 0x4A, now tested against 0x68-0x69:
                            // neither byte 0xFF and a blank 0x6A-0x6B gives 0xFF 0xFF.
                            if (data[0x68] != 0xFF && data[0x69] != 0xFF && data[0x6A] == 0x00 && data[0x6B] == 0x00)
                            {
                                data[0x6A] = 0xFF;
                                data[0x6B] = 0xFF;

                                str.WriteByte(data[0x6A]);
                                str.WriteByte(data[0x6B]);
                            }
                            else
                            {
                                str.WriteByte(data[0x6A]);
                                str.WriteByte(data[0x6B]);
                            }

                            // In this region the fixed-value branch handles 0x6C on its own terms:
                            // it becomes 0xFF 0xFF when both bytes of 0x6A-0x6B differ from 0xFF
                            // and 0x6C is blank, but is cleared after a 0x6A-0x6B of 0xFF 0xFF.
                            // Trace with 0x68-0x69 = 0x10 0x00 and every slot blank: 0x6A FF FF,
                            // 0x6C 00 00, 0x6E 00 00, 0x70 42 00, 0x72 00 00, 0x74 00 00.
                            if (data[0x6A] != 0xFF && data[0x6B] != 0xFF && data[0x6C] == 0x00 && data[0x6D] == 0x00)
                            {
                                data[0x6C] = 0xFF;
                                data[0x6D] = 0xFF;

                                str.WriteByte(data[0x6C]);
                                str.WriteByte(data[0x6D]);
                            }
                            else if (data[0x6A] == 0xFF && data[0x6B] == 0xFF)
                            {
                                data[0x6C] = 0x00;
                                data[0x6D] = 0x00;

                                str.WriteByte(data[0x6C]);
                                str.WriteByte(data[0x6D]);
                            }
                            else
                            {
                                str.WriteByte(data[0x6C]);
                                str.WriteByte(data[0x6D]);
                            }

                            if ((data[0x6C] == 0x00 && data[0x6D] == 0x00) || (data[0x6C] == 0xFF && data[0x6D] == 0xFF))
                            {
                                data[0x6E] = 0x00;
                                data[0x6F] = 0x00;

                                str.WriteByte(data[0x6E]);
                                str.WriteByte(data[0x6F]);
                            }
                            else
                            {
                                str.WriteByte(data[0x6E]);
                                str.WriteByte(data[0x6F]);
                            }

                            // As in the first region, a blank or 0xFF-filled 0x6E-0x6F gives the
                            // fixed pair 0x42 0x00 at 0x70-0x71, and the test for 0x72 treats that
                            // pair like a blank only when 0x6E-0x6F is blank or 0xFF-filled.
                            if ((data[0x6E] == 0x00 && data[0x6F] == 0x00) || (data[0x6E] == 0xFF && data[0x6F] == 0xFF))
                            {
                                data[0x70] = 0x42;
                                data[0x71] = 0x00;

                                str.WriteByte(data[0x70]);
                                str.WriteByte(data[0x71]);
                            }
                            else
                            {
                                str.WriteByte(data[0x70]);
                                str.WriteByte(data[0x71]);
                            }

                            if ((data[0x70] == 0x00 && data[0x71] == 0x00) || (data[0x70] == 0xFF && data[0x71] == 0xFF) || (data[0x70] == 0x42 && data[0x71] == 0x00 && data[0x6E] == 0x00 && data[0x6F] == 0x00) || (data[0x70] == 0x42 && data[0x71] == 0x00 && data[0x6E] == 0xFF && data[0x6F] == 0xFF))
                            {
                                data[0x72] = 0x00;
                                data[0x73] = 0x00;

                                str.WriteByte(data[0x72]);
                                str.WriteByte(data[0x73]);
                            }
                            else
                            {
                                str.WriteByte(data[0x72]);
                                str.WriteByte(data[0x73]);
                            }

                            // 0x74-0x75 is the last slot this block settles; its final value is
                            // what the i == 0x77 case tests when deciding 0x76-0x77.
                            if ((data[0x72] == 0x00 && data[0x73] == 0x00) || (data[0x72] == 0xFF && data[0x73] == 0xFF))
                            {
                                data[0x74] = 0x00;
                                data[0x75] = 0x00;

                                str.WriteByte(data[0x74]);
                                str.WriteByte(data[0x75]);
                            }
                            else
                            {
                                str.WriteByte(data[0x74]);
                                str.WriteByte(data[0x75]);
                            }
                        }
                        else
                        {
                            // For selector values 0x00 and 0x06-0x0E, resellado 1 fills: 0x6C
                            // becomes 0xFF 0xFF only after a 0x6A-0x6B of 0xFF 0xFF, and from 0x6E
                            // on each slot becomes 0xFF 0xFF when the slot before it is blank or
                            // 0xFF-filled. Example: 0x6A 21 00 with 0x6C blank keeps 0x6C blank,
                            // which then fills 0x6E through 0x74.
                            if (resellado == 1) // Resellado
                            {
                                if (data[0x68] != 0xFF && data[0x69] != 0xFF && data[0x6A] == 0x00 && data[0x6B] == 0x00)
                                {
                                    data[0x6A] = 0xFF;
                                    data[0x6B] = 0xFF;

                                    str.WriteByte(data[0x6A]);
                                    str.WriteByte(data[0x6B]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x6A]);
                                    str.WriteByte(data[0x6B]);
                                }

                                if (data[0x6A] == 0xFF && data[0x6B] == 0xFF)
                                {
                                    data[0x6C] = 0xFF;
                                    str.WriteByte(data[0x6C]);
                                    data[0x6D] = 0xFF;
                                    str.WriteByte(data[0x6D]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x6C]);
                                    str.WriteByte(data[0x6D]);
                                }

                                // Here a blank previous slot fills just as a 0xFF one does, unlike
                                // the first region's filling branch for these selectors, which
                                // follows 0xFF 0xFF only.
                                if ((data[0x6C] == 0x00 && data[0x6D] == 0x00) || (data[0x6C] == 0xFF && data[0x6D] == 0xFF))
                                {
                                    data[0x6E] = 0xFF;
                                    str.WriteByte(data[0x6E]);
                                    data[0x6F] = 0xFF;
                                    str.WriteByte(data[0x6F]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x6E]);
                                    str.WriteByte(data[0x6F]);
                                }

                                if ((data[0x6E] == 0x00 && data[0x6F] == 0x00) || (data[0x6E] == 0xFF && data[0x6F] == 0xFF))
                                {
                                    data[0x70] = 0xFF;
                                    str.WriteByte(data[0x70]);
                                    data[0x71] = 0xFF;
                                    str.WriteByte(data[0x71]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x70]);
                                    str.WriteByte(data[0x71]);
                                }

                                if ((data[0x70] == 0x00 && data[0x71] == 0x00) || (data[0x70] == 0xFF && data[0x71] == 0xFF))
                                {
                                    data[0x72] = 0xFF;
                                    str.WriteByte(data[0x72]);
                                    data[0x73] = 0xFF;
                                    str.WriteByte(data[0x73]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x72]);
                                    str.WriteByte(data[0x73]);
                                }

                                if ((data[0x72] == 0x00 && data[0x73] == 0x00) || (data[0x72] == 0xFF && data[0x73] == 0xFF))
                                {
                                    data[0x74] = 0xFF;
                                    str.WriteByte(data[0x74]);
                                    data[0x75] = 0xFF;
                                    str.WriteByte(data[0x75]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x74]);
                                    str.WriteByte(data[0x75]);
                                }
                            }
                            else // Original
                            {
                                // Resellado 0 with the same selector values blanks instead: 0x6C
                                // is cleared after a 0x6A-0x6B of 0xFF 0xFF, and each later slot
                                // is cleared when the one before it is blank or 0xFF-filled.
                                if (data[0x68] != 0xFF && data[0x69] != 0xFF && data[0x6A] == 0x00 && data[0x6B] == 0x00)
                                {
                                    data[0x6A] = 0xFF;
                                    data[0x6B] = 0xFF;

                                    str.WriteByte(data[0x6A]);
                                    str.WriteByte(data[0x6B]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x6A]);
                                    str.WriteByte(data[0x6B]);
                                }

                                if (data[0x6A] == 0xFF && data[0x6B] == 0xFF)
                                {
                                    data[0x6C] = 0x00;
                                    data[0x6D] = 0x00;

                                    str.WriteByte(data[0x6C]);
                                    str.WriteByte(data[0x6D]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x6C]);
                                    str.WriteByte(data[0x6D]);
                                }

                                if ((data[0x6C] == 0x00 && data[0x6D] == 0x00) || (data[0x6C] == 0xFF && data[0x6D] == 0xFF))
                                {
                                    data[0x6E] = 0x00;
                                    str.WriteByte(data[0x6E]);
                                    data[0x6F] = 0x00;
                                    str.WriteByte(data[0x6F]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x6E]);
                                    str.WriteByte(data[0x6F]);
                                }

                                if ((data[0x6E] == 0x00 && data[0x6F] == 0x00) || (data[0x6E] == 0xFF && data[0x6F] == 0xFF))
                                {
                                    data[0x70] = 0x00;
                                    str.WriteByte(data[0x70]);
                                    data[0x71] = 0x00;
                                    str.WriteByte(data[0x71]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x70]);
                                    str.WriteByte(data[0x71]);
                                }

                                if ((data[0x70] == 0x00 && data[0x71] == 0x00) || (data[0x70] == 0xFF && data[0x71] == 0xFF))
                                {
                                    data[0x72] = 0x00;
                                    str.WriteByte(data[0x72]);
                                    data[0x73] = 0x00;
                                    str.WriteByte(data[0x73]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x72]);
                                    str.WriteByte(data[0x73]);
                                }

                                if ((data[0x72] == 0x00 && data[0x73] == 0x00) || (data[0x72] == 0xFF && data[0x73] == 0xFF))
                                {
                                    data[0x74] = 0x00;
                                    str.WriteByte(data[0x74]);
                                    data[0x75] = 0x00;
                                    str.WriteByte(data[0x75]);
                                }
                                else
                                {
                                    str.WriteByte(data[0x74]);
                                    str.WriteByte(data[0x75]);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Selector values above 0x0F run the same steps as the resellado 0 branch
                        // just above, whatever resellado holds; unlike the first region, this
                        // region does not test the flag for these values.
                        if (data[0x68] != 0xFF && data[0x69] != 0xFF && data[0x6A] == 0x00 && data[0x6B] == 0x00)
                        {
                            data[0x6A] = 0xFF;
                            data[0x6B] = 0xFF;

                            str.WriteByte(data[0x6A]);
                            str.WriteByte(data[0x6B]);
                        }
                        else
                        {
                            str.WriteByte(data[0x6A]);
                            str.WriteByte(data[0x6B]);
                        }

                        if (data[0x6A] == 0xFF && data[0x6B] == 0xFF)
                        {
                            data[0x6C] = 0x00;
                            str.WriteByte(data[0x6C]);
                            data[0x6D] = 0x00;
                            str.WriteByte(data[0x6D]);
                        }
                        else
                        {
                            str.WriteByte(data[0x6C]);
                            str.WriteByte(data[0x6D]);
                        }

                        if ((data[0x6C] == 0xFF && data[0x6D] == 0xFF) || (data[0x6C] == 0x00 && data[0x6D] == 0x00))
                        {
                            data[0x6E] = 0x00;
                            str.WriteByte(data[0x6E]);
                            data[0x6F] = 0x00;
                            str.WriteByte(data[0x6F]);
                        }
                        else
                        {
                            str.WriteByte(data[0x6E]);
                            str.WriteByte(data[0x6F]);
                        }

                        if ((data[0x6E] == 0xFF && data[0x6F] == 0xFF) || (data[0x6E] == 0x00 && data[0x6F] == 0x00))
                        {
                            data[0x70] = 0x00;
                            str.WriteByte(data[0x70]);
                            data[0x71] = 0x00;
                            str.WriteByte(data[0x71]);
                        }
                        else
                        {
                            str.WriteByte(data[0x70]);
                            str.WriteByte(data[0x71]);
                        }

                        if ((data[0x70] == 0xFF && data[0x71] == 0xFF) || (data[0x70] == 0x00 && data[0x71] == 0x00))
                        {
                            data[0x72] = 0x00;
                            str.WriteByte(data[0x72]);
                            data[0x73] = 0x00;
                            str.WriteByte(data[0x73]);
                        }
                        else
                        {
                            str.WriteByte(data[0x72]);
                            str.WriteByte(data[0x73]);
                        }

                        if ((data[0x72] == 0xFF && data[0x73] == 0xFF) || (data[0x72] == 0x00 && data[0x73] == 0x00))
                        {
                            data[0x74] = 0x00;
                            str.WriteByte(data[0x74]);
                            data[0x75] = 0x00;
                            str.WriteByte(data[0x75]);
                        }
                        else
                        {
                            str.WriteByte(data[0x74]);
                            str.WriteByte(data[0x75]);
                        }
                    }

                    // Set to 0x76 so the loop increment lands on 0x77, the case that writes both
                    // 0x76 and 0x77. Offset 0x76 is never visited on its own; if i ended at 0x75
                    // instead, 0x76 would be copied plainly and then written again by the 0x77
                    // case, adding one byte to the stream.
                    i = 0x76;
                }

                else if (i == 0x77)
                {
                    // The && operators bind tighter than ||, so "resellado == 0" applies only to
                    // the last test, on 0x7E-0x7F equal to 0x33 0x75. Any other single match
                    // qualifies on its own.
                    if (data[0x08] == 0x81 && data[0x09] == 0x02 || data[0x08] == 0x82 && data[0x09] == 0x02 || data[0x7E] == 0x62 && data[0x7F] == 0xEA || data[0x80] == 0x04 && data[0x81] == 0x00 || data[0x80] == 0x4B && data[0x81] == 0x00 || data[0x7E] == 0x63 && data[0x7F] == 0xEA || data[0x80] == 0x3A && data[0x81] == 0x02 || data[0x80] == 0x03 && data[0x81] == 0x02 || data[0x7E] == 0x33 && data[0x7F] == 0x75 && resellado == 0)
                    {
                        // Both bytes at 0x74-0x75 must differ from 0xFF and from 0x00 for the pair
                        // to count as in use. That case sets 0x76-0x77 to 0xFF 0xFF; a blank pair
                        // clears them, and any other pair leaves them as they are.
                        if ((data[0x74] != 0xFF && data[0x75] != 0xFF) && (data[0x74] != 0x00 && data[0x75] != 0x00))
                        {
                            // For example 0x74-0x75 = 0x12 0x34 qualifies, so 0x76-0x77 become
                            // 0xFF 0xFF.
                            data[0x76] = 0xFF;
                            str.WriteByte(data[0x76]);
                            data[0x77] = 0xFF;
                            str.WriteByte(data[0x77]);
                        }

                        else if ((data[0x74] == 0xFF && data[0x75] == 0xFF) || (data[0x74] == 0x00 && data[0x75] == 0x00))
                        {
                            data[0x76] = 0x00;
                            str.WriteByte(data[0x76]);
                            data[0x77] = 0x00;
                            str.WriteByte(data[0x77]);
                        }
                        else
                        {
                            // Reached for a half-used pair at 0x74-0x75 such as 0x12 0x00 or 0xFF
                            // 0x34; 0x76-0x77 are copied as stored.
                            str.WriteByte(data[0x76]);
                            str.WriteByte(data[0x77]);
                        }
                    }
                    else
                    {
                        // When none of the listed header values match, 0x76-0x77 are set to 0xFF
                        // 0xFF whatever 0x74-0x75 or they themselves held.
                        data[0x76] = 0xFF;
                        str.WriteByte(data[0x76]);
                        data[0x77] = 0xFF;
                        str.WriteByte(data[0x77]);
                    }

                    // i already equals 0x77 here; the loop increment then moves to 0x78, and the
                    // remaining offsets up to TAMAÑO_BLOQUE - 1 are copied unchanged.
                    i = 0x77;
                }

                else
                {
                    str.WriteByte(data[i]);
                }
            }

            // By now the stream holds one byte per offset: 0x4A-0x5D and 0x6A-0x77 from the region
            // cases and every other offset from plain copying, so for a block longer than 0x77
            // bytes its length equals TAMAÑO_BLOQUE.
            byte[] newData = new byte[Pkm.TAMAÑO_BLOQUE];
            // Writing leaves the position at the end of the stream; it must be rewound to 0, or
            // every ReadByte would return -1, which the byte cast turns into 0xFF.
            str.Position = 0;
            for (int i = 0; i < newData.Length; i++)
                newData[i] = (byte)str.ReadByte();
            // The stream is only needed for this copy and is closed before the new Pkm is created.
            str.Close();

            // newData is a fresh array, so the returned Pkm is built from storage separate from
            // data.
            return new Pkm(newData);
        }
    }
}
