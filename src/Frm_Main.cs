/*
 * Lets the user write a 16-character serial number into the 64-bit HKLM\SOFTWARE\Jalvovo registry
 * key, shows the stored values, and decodes the stored hex pair back into a serial. Saving
 * converts the text to four bytes through SNConverter and stores the text, the loaded standard's
 * version, and two 4-digit hex strings. LoadRegistryValues runs at startup and after each save to
 * refresh the info label. Restore reads only the hex strings, rebuilds the bytes and converts them
 * back with SNConverter.
 */
using System;
using System.Windows.Forms;
using SNLibrary;
using Microsoft.Win32;

namespace MelreFen
{
    public partial class Frm_Main : Form
    {
        public Frm_Main()
        {
            // Must run first, because LoadRegistryValues writes to lb_RegisterInfo, which is
            // created here.
            InitializeComponent();
            LoadRegistryValues();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            string serialNo = txtSerial.Text.Trim();

            // Only the trimmed length is checked here; whether the characters are valid is left to
            // the converter.
            if (serialNo.Length != 16)
            {
                MessageBox.Show("Serial No는 16자리여야 합니다.");
                return;
            }

            byte[] sn = SNConverter.ConvertToSN_StringToByte(serialNo);

            // Anything other than exactly four bytes is rejected before the registry is touched,
            // since the hex split below indexes sn[0] to sn[3].
            if (sn == null || sn.Length != 4)
            {
                MessageBox.Show("SN 변환 실패!");
                return;
            }

            try
            {
                // The 64-bit view is forced so that writes and the reads in LoadRegistryValues and
                // btn_Restore_Click use the same key, whatever the process bitness.
                RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                // CreateSubKey opens the key if it exists or creates it, and returns it writable.
                using (RegistryKey key = localKey.CreateSubKey(@"SOFTWARE\Jalvovo", true))
                {
                    if (key == null)
                    {
                        MessageBox.Show("Jalvovo 키를 만들 수 없습니다.");
                        return;
                    }

                    key.SetValue("SerialNo", serialNo, RegistryValueKind.String);
                    key.SetValue("Version", SNStandardLoader.Instance.Version, RegistryValueKind.String);

                    // X2 always gives two uppercase digits per byte, so each string is exactly
                    // four characters; for sn = {0x1A, 0x2B, 0x3C, 0x4D}, vL is "1A2B" and vH is
                    // "3C4D".
                    string vL = string.Format("{0:X2}{1:X2}", sn[0], sn[1]);
                    string vH = string.Format("{0:X2}{1:X2}", sn[2], sn[3]);

                    key.SetValue("vSNRL", vL, RegistryValueKind.String);
                    key.SetValue("vSNRH", vH, RegistryValueKind.String);

                    MessageBox.Show("저장 완료되었습니다.");

                    // Refreshes the label so it shows the values just written.
                    LoadRegistryValues();
                }
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show("관리자 권한이 필요합니다. 프로그램을 관리자 모드로 실행하세요.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("레지스트리 작업 중 오류 발생: " + ex.Message);
            }
        }

        private void LoadRegistryValues()
        {
            try
            {
                RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                using (RegistryKey key = localKey.OpenSubKey(@"SOFTWARE\Jalvovo"))
                {
                    if (key != null)
                    {
                        // A missing value, or one stored as a non-string kind, gives null from "as
                        // string" and shows the placeholder.
                        string serialNo = key.GetValue("SerialNo") as string ?? "(없음)";
                        string version = key.GetValue("Version") as string ?? "(없음)";
                        string vSNRL = key.GetValue("vSNRL") as string ?? "(없음)";
                        string vSNRH = key.GetValue("vSNRH") as string ?? "(없음)";

                        lb_RegisterInfo.Text = string.Format(
                            "Jalvovo S/N Info\n" +
                            "SerialNo : {0}\n" +
                            "Version : {1}\n" +
                            "vSNRL : {2}\n" +
                            "vSNRH : {3}", serialNo, version, vSNRL, vSNRH);
                    }
                    else
                    {
                        lb_RegisterInfo.Text = "Jalvovo 레지스트리 키가 존재하지 않습니다.";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("레지스트리 읽기 중 오류 발생: " + ex.Message);
            }
        }

        private void btn_Restore_Click(object sender, EventArgs e)
        {
            try
            {
                using (RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey key = localKey.OpenSubKey(@"SOFTWARE\Jalvovo"))
                {
                    if (key == null)
                    {
                        lb_SerialNo.Text = "Jalvovo 키를 찾을 수 없습니다.";
                        return;
                    }

                    string vSNRL = key.GetValue("vSNRL") as string;
                    string vSNRH = key.GetValue("vSNRH") as string;

                    if (string.IsNullOrEmpty(vSNRL) || string.IsNullOrEmpty(vSNRH))
                    {
                        lb_SerialNo.Text = "레지스트리 값이 유효하지 않습니다.";
                        return;
                    }

                    // Reverses the split from saving: "1A2B" gives sn[0] = 0x1A and sn[1] = 0x2B.
                    // A stored string shorter than four characters or with non-hex digits throws,
                    // and the catch below reports it.
                    byte[] sn = new byte[4];
                    sn[1] = Convert.ToByte(vSNRL.Substring(2, 2), 16);
                    sn[0] = Convert.ToByte(vSNRL.Substring(0, 2), 16);
                    sn[3] = Convert.ToByte(vSNRH.Substring(2, 2), 16);
                    sn[2] = Convert.ToByte(vSNRH.Substring(0, 2), 16);

                    // The serial comes from the hex values only, not from the stored SerialNo
                    // text.
                    string serial = SNConverter.ConvertToSN_ByteToString(sn);

                    lb_SerialNo.Text = "SerialNo: " + serial;
                }
            }
            catch (Exception ex)
            {
                // Restore errors go to the label rather than a message box.
                lb_SerialNo.Text = "오류: " + ex.Message;
            }
        }
    }
}
