/*
 * Collects identifying details about the local machine. Most come from WMI queries against its own
 * root\CIMV2 namespace, one from root\SecurityCenter2, and one from a registry read. Each private
 * Get method runs one query, appends the chosen properties of every returned object with a
 * trailing semicolon, and stores the text in the matching string property. Construction fills only
 * MachineGuid; the other properties stay null until their setters or the private methods assign
 * them. GetSignatureForFile works on the running executable instead of on any property.
 */
namespace RemoteplayUI
{
    using Microsoft.Win32;
    using System;
    using System.IO;
    using System.Management;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Windows.Forms;

    public class SystemInfo
    {
        private string soundDevice;
        private string macAddress;
        private string osVersion;
        private string serialNumber;
        private string manufacturer;
        private string machineName;
        private string currentUserName;
        private string signature;
        private string machineGuid;

        /// <summary>
        /// Reads MachineGuid from the registry; any exception from that read propagates out of the
        /// constructor.
        /// </summary>
        public SystemInfo()
        {
            GetMachineGuid();
        }

        public string SoundDevice
        {
            get { return this.soundDevice; }
            set { this.soundDevice = value; }
        }

        /// <summary>
        /// One entry per network adapter configuration, each ending in ';'.
        /// </summary>
        public string MacAddress
        {
            get { return this.macAddress; }
            set { this.macAddress = value; }
        }

        /// <summary>
        /// A platform label followed by the OS Caption; see GetOSInformation.
        /// </summary>
        public string OSVersion
        {
            get { return this.osVersion; }
            set { this.osVersion = value; }
        }

        /// <summary>
        /// Holds the baseboard serial number, product and manufacturer, not just the serial; see
        /// GetSerialNumber.
        /// </summary>
        public string SerialNumber
        {
            get { return this.serialNumber; }
            set { this.serialNumber = value; }
        }

        /// <summary>
        /// The computer system's manufacturer and model, separated by semicolons.
        /// </summary>
        public string Manufacturer
        {
            get { return this.manufacturer; }
            set { this.manufacturer = value; }
        }

        public string MachineName
        {
            get { return this.machineName; }
            set { this.machineName = value; }
        }

        public string CurrentUserName
        {
            get { return this.currentUserName; }
            set { this.currentUserName = value; }
        }

        /// <summary>
        /// Holds the antivirus productState values from GetSignature, not a file signature.
        /// </summary>
        public string Signature
        {
            get { return this.signature; }
            set { this.signature = value; }
        }

        /// <summary>
        /// After construction this is the empty string when neither registry view has the value.
        /// </summary>
        public string MachineGuid
        {
            get { return this.machineGuid; }
            set { this.machineGuid = value; }
        }

        /// <summary>
        /// Connects to WMI on this machine by name and lists every network adapter configuration.
        /// String.Format renders a null MacAddress as empty, so an adapter without one adds just
        /// ';'. Two adapters, the first without a MAC, give ';&lt;mac&gt;;'.
        /// </summary>
        private void GetMacAddres()
        {
            ManagementScope scope = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\CIMV2");
            scope.Connect();
            this.MacAddress = string.Empty;
            ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_NetworkAdapterConfiguration");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            ManagementObjectCollection objects = searcher.Get();
            StringBuilder mac = new StringBuilder();
            foreach (ManagementObject info in objects)
            {
                mac.AppendFormat("{0};", info.GetPropertyValue("MacAddress"));
            }
            this.MacAddress = mac.ToString();
            objects.Dispose();
        }

        /// <summary>
        /// Follows the same pattern over Win32_SoundDevice, adding one ProductName per device.
        /// </summary>
        private void GetSoundDevice()
        {
            ManagementScope scope = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\CIMV2");
            scope.Connect();
            this.SoundDevice = string.Empty;
            ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_SoundDevice");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            ManagementObjectCollection objects = searcher.Get();
            StringBuilder values = new StringBuilder();
            foreach (ManagementObject info in objects)
            {
                values.AppendFormat("{0};", info.GetPropertyValue("ProductName"));
            }
            this.SoundDevice = values.ToString();
            objects.Dispose();
        }

        /// <summary>
        /// Each baseboard adds three entries in a fixed order, SerialNumber;Product;Manufacturer;.
        /// A reader must therefore split the text by position, not by name.
        /// </summary>
        private void GetSerialNumber()
        {
            this.SerialNumber = string.Empty;
            ManagementScope scope = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\CIMV2");
            scope.Connect();
            ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_BaseBoard");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            ManagementObjectCollection objects = searcher.Get();
            StringBuilder values = new StringBuilder();
            foreach (ManagementObject info in objects)
            {
                values.AppendFormat("{0};", info.GetPropertyValue("SerialNumber"));
                values.AppendFormat("{0};", info.GetPropertyValue("Product"));
                values.AppendFormat("{0};", info.GetPropertyValue("Manufacturer"));
            }
            this.SerialNumber = values.ToString();
            objects.Dispose();
        }

        private void GetMachineName()
        {
            this.MachineName = Environment.MachineName;
        }

        /// <summary>
        /// Builds OSVersion in two steps: the switch picks a label from the runtime's platform ID,
        /// and then the WMI Caption of each operating system object is appended.
        /// </summary>
        private void GetOSInformation()
        {
            // The default case sits in the middle of the switch but runs only for platform IDs
            // that no case names, which leaves an empty label. On a Win32NT machine with one OS
            // object, the result is 'Win32NT Platform Version:' followed by the Caption and ';'.
            switch (Environment.OSVersion.Platform)
            {
                case PlatformID.Win32NT:
                    this.OSVersion = "Win32NT Platform Version:";
                    break;

                case PlatformID.Win32S:
                    this.OSVersion = "Wind32S Platform Version:";
                    break;

                default:
                    this.OSVersion = string.Empty;
                    break;

                case PlatformID.Win32Windows:
                    this.OSVersion = "Windows Platform Version:";
                    break;

                case PlatformID.WinCE:
                    this.OSVersion = "WinCE Platform Version:";
                    break;

                case PlatformID.Unix:
                    this.OSVersion = "Unix Platform Version:";
                    break;

                case PlatformID.Xbox:
                    this.OSVersion = "Xbox Platform Version:";
                    break;

                case PlatformID.MacOSX:
                    this.OSVersion = "MacOSX Platform Version:";
                    break;
            }

            ManagementScope scope = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\CIMV2");
            scope.Connect();
            ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            ManagementObjectCollection objects = searcher.Get();
            StringBuilder values = new StringBuilder();
            foreach (ManagementObject info in objects)
            {
                values.AppendFormat("{0};", info.GetPropertyValue("Caption"));
            }
            // += keeps the label that the switch wrote, so the Caption entries come after it.
            this.OSVersion += values.ToString();
            objects.Dispose();
        }

        /// <summary>
        /// Each Win32_ComputerSystem object adds two entries, Manufacturer and then Model.
        /// </summary>
        private void GetManufacturer()
        {
            this.Manufacturer = string.Empty;
            ManagementScope scope = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\CIMV2");
            scope.Connect();
            ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            ManagementObjectCollection objects = searcher.Get();
            StringBuilder values = new StringBuilder();
            foreach (ManagementObject info in objects)
            {
                values.AppendFormat("{0};", info.GetPropertyValue("Manufacturer"));
                values.AppendFormat("{0};", info.GetPropertyValue("Model"));
            }
            this.Manufacturer = values.ToString();
            objects.Dispose();
        }

        /// <summary>
        /// Reads productState for every antivirus product registered in Security Center's WMI
        /// namespace and joins the values with ';'.
        /// </summary>
        private void GetSignature()
        {
            this.Signature = string.Empty;
            ManagementScope scope = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\SecurityCenter2");
            scope.Connect();
            ObjectQuery query = new ObjectQuery("SELECT * FROM AntiVirusProduct");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            ManagementObjectCollection objects = searcher.Get();
            StringBuilder values = new StringBuilder();
            foreach (ManagementObject info in objects)
            {
                values.AppendFormat("{0};", info.GetPropertyValue("productState"));
            }
            this.Signature = values.ToString();
            objects.Dispose();
        }

        /// <summary>
        /// Looks up MachineGuid under HKLM\SOFTWARE\Microsoft\Cryptography, first in the 64-bit
        /// registry view and then in the 32-bit view only if that left it empty. Because the 64-bit
        /// view is named explicitly, a 32-bit process still reads the 64-bit key. '-1' is passed as
        /// the GetValue default so that a missing value can be told apart from a real one. If both
        /// views miss, MachineGuid stays empty.
        /// </summary>
        private void GetMachineGuid()
        {
            string location = "SOFTWARE\\Microsoft\\Cryptography";
            string name = "MachineGuid";
            this.MachineGuid = string.Empty;
            using (RegistryKey view6432key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                using (RegistryKey key = view6432key.OpenSubKey(location))
                {
                    object val = key.GetValue(name, "-1");
                    key.Close();
                    if (val != null && val.ToString() != "-1")
                        MachineGuid = val.ToString();
                }
                view6432key.Close();
            }
            if (MachineGuid == string.Empty)
            {
                using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    using (RegistryKey skey = key.OpenSubKey(location))
                    {
                        object val = skey.GetValue(name, "-1");
                        skey.Close();
                        if (val != null && val.ToString() != "-1")
                            MachineGuid = val.ToString();
                    }
                    key.Close();
                }
            }
        }

        /// <summary>
        /// Loads the Authenticode signer certificate of the running executable and builds its
        /// chain, checking revocation online for the whole chain with up to one minute to fetch
        /// revocation data. It then reads the whole file and computes its SHA-256 hash. Every
        /// exception is caught and ignored, including the one CreateFromSignedFile throws for an
        /// unsigned file.
        /// </summary>
        private void GetSignatureForFile()
        {
            string path = Application.ExecutablePath;
            try
            {
                var signer = X509Certificate.CreateFromSignedFile(path);
                X509Chain chain = new X509Chain();
                chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
                chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
                chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
                X509Certificate2 cert = new X509Certificate2(signer);
                chain.Build(cert);
                try
                {
                    FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                    int fileSize = (int)fs.Length;
                    byte[] buffer = new byte[fileSize];
                    fs.Read(buffer, 0, fileSize);
                    fs.Dispose();
                    SHA256CryptoServiceProvider cryptoTransformSHA256 = new SHA256CryptoServiceProvider();
                    cryptoTransformSHA256.ComputeHash(buffer);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
