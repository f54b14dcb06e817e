/*
 * Drives Frm_Main through its private control fields and checks what it stores in and reads from
 * HKLM\SOFTWARE\Jalvovo in the 64-bit registry view. The constructor saves the key's values,
 * deletes the key and shows a form built without it. Dispose deletes whatever the test wrote and
 * puts the saved values back. Write and Restore click the form's buttons, and Write closes the
 * message boxes the click opens so the test can go on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using SNLibrary;
using Xunit;

namespace MelreFen.Tests
{
    // One class, so the tests that share HKLM\SOFTWARE\Jalvovo run one after another; each leaves
    // the key as it found it.
    public class FrmMainTests : IDisposable
    {
        private const string KeyPath = @"SOFTWARE\Jalvovo";
        private const string Serial = "JALVOVO112AB03FF";
        private readonly RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
        /// <summary>
        /// Null when the key did not exist; each value keeps its kind so Dispose writes it back
        /// with the same registry type.
        /// </summary>
        private readonly (string Name, object Value, RegistryValueKind Kind)[] saved;
        private readonly Frm_Main form;

        public FrmMainTests()
        {
            using (RegistryKey key = localKey.OpenSubKey(KeyPath))
            {
                saved = key?.GetValueNames().Select(n => (n, key.GetValue(n), key.GetValueKind(n))).ToArray();
            }
            // Passing false makes this a no-op when the key is absent; it runs before the form is
            // built so the form starts without the key.
            localKey.DeleteSubKeyTree(KeyPath, false);
            form = new Frm_Main();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            localKey.DeleteSubKeyTree(KeyPath, false);
            if (saved != null)
            {
                using (RegistryKey key = localKey.CreateSubKey(KeyPath))
                {
                    foreach (var value in saved)
                    {
                        key.SetValue(value.Name, value.Value, value.Kind);
                    }
                }
            }
        }

        private static T Control<T>(Frm_Main of, string name)
        {
            // Reads a private instance field by its declared name; a wrong name makes GetField
            // return null and this call throw.
            return (T)typeof(Frm_Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(of);
        }

        private object Stored(string name)
        {
            using (RegistryKey key = localKey.OpenSubKey(KeyPath))
            {
                return key?.GetValue(name);
            }
        }

        // Clicks Write, closes the MessageBox that each of its paths shows and returns how many
        // were shown.
        private int Write(string serial)
        {
            HashSet<Form> shown = new HashSet<Form>();
            Control<TextBox>(form, "txtSerial").Text = serial;
            using (Timer timer = new Timer { Interval = 100 })
            {
                // The Forms timer ticks on the UI thread inside the modal box's message loop, so
                // it can close the box that blocks PerformClick; the set counts each box once.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != form).ToList().ForEach(f => { shown.Add(f); f.Close(); });
                timer.Start();
                Control<Button>(form, "btn_Save").PerformClick();
            }
            return shown.Count;
        }

        private string Restore()
        {
            Control<Button>(form, "btn_Restore").PerformClick();
            return Control<Label>(form, "lb_SerialNo").Text;
        }

        [Fact]
        public void StartShowsTheStoredValuesOrThatTheKeyIsMissing()
        {
            Assert.Equal("Jalvovo 레지스트리 키가 존재하지 않습니다.", Control<Label>(form, "lb_RegisterInfo").Text);

            using (RegistryKey key = localKey.CreateSubKey(KeyPath))
            {
                key.SetValue("SerialNo", "S");
                key.SetValue("Version", "V");
                key.SetValue("vSNRL", "L");
                key.SetValue("vSNRH", "H");
            }
            // The shared form was built before these values existed, so a new form is needed to
            // read them at start.
            using (Frm_Main started = new Frm_Main())
            {
                Assert.Equal("Jalvovo S/N Info\nSerialNo : S\nVersion : V\nvSNRL : L\nvSNRH : H",
                    Control<Label>(started, "lb_RegisterInfo").Text);
            }
        }

        [Fact]
        public void WriteStoresTheSerialAndItsHexHalves()
        {
            // SerialNo must hold the serial without the spaces; after the eight-character prefix,
            // 12AB03FF splits into vSNRL 12AB and vSNRH 03FF.
            Write(" " + Serial + " ");

            Assert.Equal(Serial, Stored("SerialNo"));
            Assert.Equal("1.0", Stored("Version"));
            Assert.Equal("12AB", Stored("vSNRL"));
            Assert.Equal("03FF", Stored("vSNRH"));
            Assert.Equal("Jalvovo S/N Info\nSerialNo : " + Serial + "\nVersion : 1.0\nvSNRL : 12AB\nvSNRH : 03FF",
                Control<Label>(form, "lb_RegisterInfo").Text);
        }

        [Fact]
        public void WriteRefusesAWrongLengthOrAnotherPrefixAndReportsARegistryError()
        {
            // Fifteen characters, one short, and then a prefix whose last character differs;
            // neither may be stored.
            Write(Serial.Substring(1));
            Write("JALVOVO212AB03FF");

            Assert.Null(Stored("SerialNo"));

            // A file where Mono's store keeps the key makes creating it fail.
            string store = "/etc/mono/registry/LocalMachine/software/jalvovo";
            Directory.CreateDirectory(Path.GetDirectoryName(store));
            File.WriteAllText(store, "");
            try
            {
                // Exactly one message box is expected for the failed registry write.
                Assert.Equal(1, Write(Serial));
            }
            finally
            {
                // Removing the file lets later tests create the key again.
                File.Delete(store);
            }
        }

        [Fact]
        public void RestoreShowsTheSerialThatWriteStored()
        {
            Write(Serial);

            Assert.Equal("SerialNo: " + Serial, Restore());
        }

        [Fact]
        public void RestoreReportsAMissingKeyOrAShortValue()
        {
            Assert.Equal("Jalvovo 키를 찾을 수 없습니다.", Restore());

            using (RegistryKey key = localKey.CreateSubKey(KeyPath))
            {
                // vSNRL holds two hex digits instead of four, so restoring fails and the label
                // shows an error text.
                key.SetValue("vSNRL", "12");
                key.SetValue("vSNRH", "03FF");
            }
            Assert.StartsWith("오류: ", Restore());
        }

        [Fact]
        public void ConverterRejectsNonHexAndKeepsLeadingZeros()
        {
            // G is no hex digit, so TryParse fails on the last byte and the converter returns
            // null.
            Assert.Null(SNConverter.ConvertToSN_StringToByte("JALVOVO112AB03FG"));
            // Lowercase ff parses, and X2 writes it back in upper case with 00 kept as two digits.
            Assert.Equal("JALVOVO100FF00FF", SNConverter.ConvertToSN_ByteToString(SNConverter.ConvertToSN_StringToByte("JALVOVO100ff00FF")));
        }
    }
}
