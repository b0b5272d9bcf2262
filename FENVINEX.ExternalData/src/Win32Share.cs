/*
 * Wraps WMI Win32_Share instances and reads each property from the wrapped ManagementObject on
 * every access. Instances come from GetAllShares because the constructor is private, and
 * GetNamedShare filters that list. Create builds a share through the Win32_Share class, either
 * locally or over an authenticated remote scope. The new share gets a security descriptor that
 * grants access to an Administrators trustee. Delete invokes the WMI method on the wrapped
 * instance, and both Create and Delete cast the WMI result to MethodStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Security.AccessControl;

namespace FENVINEX.ExternalData
{
    [CLSCompliant(false)]
    public class Win32Share
    {
        #region Fields

        /// <summary>
        /// Live WMI object that every getter queries on demand, so no property value is cached
        /// here.
        /// </summary>
        private readonly ManagementObject _sharedObject;

        #endregion

        #region Properties

        public UInt32 AccessMask
        {
            get
            {
                return Convert.ToUInt32(_sharedObject["AccessMask"]);
            }
        }

        public bool AllowMaximum
        {
            get
            {
                return Convert.ToBoolean(_sharedObject["AllowMaximum"]);
            }
        }

        public string Caption
        {
            get
            {
                // Convert.ToString turns a null WMI value into an empty string rather than null.
                return Convert.ToString(_sharedObject["Caption"]);
            }
        }

        public string Description
        {
            get
            {
                return Convert.ToString(_sharedObject["Description"]);
            }
        }

        public DateTime InstallDate
        {
            get
            {
                // A null InstallDate converts to DateTime.MinValue.
                return Convert.ToDateTime(_sharedObject["InstallDate"]);
            }
        }

        public uint MaximumAllowed
        {
            get
            {
                return Convert.ToUInt32(_sharedObject["MaximumAllowed"]);
            }
        }

        public string Name
        {
            get
            {
                return Convert.ToString(_sharedObject["Name"]);
            }
        }

        public string Path
        {
            get
            {
                return Convert.ToString(_sharedObject["Path"]);
            }
        }

        public string Status
        {
            get
            {
                return Convert.ToString(_sharedObject["Status"]);
            }
        }

        public ShareType Type
        {
            get
            {
                // The raw uint is cast without checks, so 0x80000000 becomes DiskDriveAdmin and an
                // unknown value passes through unnamed.
                return (ShareType)Convert.ToUInt32(_sharedObject["Type"]);
            }
        }

        #endregion

        #region Constructors

        private Win32Share(ManagementObject obj)
        {
            _sharedObject = obj;
        }

        #endregion

        #region Enumerations

        /// <summary>
        /// Numeric results returned by the WMI Create and Delete methods.
        /// </summary>
        public enum MethodStatus : uint
        {
            Success = 0,
            AccessDenied = 2,
            UnknownFailure = 8,
            InvalidName = 9,
            InvalidLevel = 10,
            InvalidParameter = 21,
            DuplicateShare = 22,
            RedirectedPath = 23,
            UnknownDevice = 24,
            NetNameNotFound = 25
        }

        /// <summary>
        /// Each admin variant is its base type with the high bit set, so IPC 0x3 becomes IpcAdmin
        /// 0x80000003.
        /// </summary>
        public enum ShareType : uint
        {
            DiskDrive = 0x0, // Disk Drive
            PrintQueue = 0x1, //Print Queue
            Device = 0x2, // Device
            IPC = 0x3, // IPC
            DiskDriveAdmin = 0x80000000, // Disk Drive Admin
            PrintQueueAdmin = 0x80000001, // Print Queue Admin
            DeviceAdmin = 0x80000002, // Device Admin
            IpcAdmin = 0x80000003 // IPC Admin
        }

        #endregion

        #region Methods

        public MethodStatus Delete()
        {
            var outParams = _sharedObject.InvokeMethod("Delete", new object[0]);
            return (MethodStatus)Convert.ToUInt32(outParams);
        }

        public static MethodStatus Create(string remoteComputerName, string user, string password, string domain, string folderPath, string shareName, uint maximumAllowed, string description)
        {
            // Defaults the share type to DiskDrive.
            return Create(remoteComputerName, user, password, domain, folderPath, shareName, maximumAllowed, description, ShareType.DiskDrive);
        }

        public static MethodStatus Create(string remoteComputerName, string user, string password, string domain, string folderPath, string shareName, uint maximumAllowed, string shareDescription, ShareType type)
        {
            // Naming the local machine is treated as a local call without credentials, and the
            // comparison is case-sensitive.
            if (Environment.MachineName.Equals(remoteComputerName))
            {
                remoteComputerName = string.Empty;
            }

            ManagementClass win32Share;
            if (string.IsNullOrEmpty(remoteComputerName))
            {
                win32Share = new ManagementClass("Win32_Share");
            }
            else
            {
                // Credentials are used only on the remote path, where the authority becomes
                // "ntlmdomain:" followed by the domain.
                var connectOptions = new ConnectionOptions { Username = user, Password = password, Authority = "ntlmdomain:" + domain };
                // For a machine named server1, this builds the namespace \\server1\root\CIMV2.
                var mgmtScope = new ManagementScope(
                    (string.IsNullOrEmpty(remoteComputerName) ? string.Empty : @"\\" + remoteComputerName) + @"\root\CIMV2",
                    connectOptions);
                // Connecting here makes host or login failures surface before the class is bound.
                mgmtScope.Connect();
                win32Share = new ManagementClass(mgmtScope, new ManagementPath("Win32_Share"), null);
            }

            // Trustee for the Administrators group in the given domain, with its SID array passed
            // as written.
            var trustee = new ManagementClass(new ManagementPath("Win32_Trustee"), null) { ["SID"] = new uint[] { 1, 2, 0, 0, 0, 0, 0, 5, 32, 0, 0, 0, 32, 2, 0, 0 }, ["Domain"] = domain, ["Name"] = "Administrators" };

            // An allow-type ACE with the fixed access mask for that trustee, inherited by child
            // objects and containers.
            var access = new ManagementClass(new ManagementPath("Win32_Ace"), null) { ["AccessMask"] = 2032127, ["AceFlags"] = AceFlags.ObjectInherit | AceFlags.ContainerInherit, ["AceType"] = AceType.AccessAllowed, ["Trustee"] = trustee };

            // The DACL holds only this single ACE.
            var securityDescriptor = new ManagementClass(new ManagementPath("Win32_SecurityDescriptor"), null) { ["ControlFlags"] = 4, ["DACL"] = new object[] { access } };

            object[] inParams;
            // A limit of 0 passes null for the maximum-users argument, while a limit of 5 passes
            // 5.
            if (maximumAllowed >= 1)
            {
                // The argument order is path, name, type, maximum, description, password (null)
                // and access descriptor.
                inParams = new object[] { folderPath, shareName, (uint)type, maximumAllowed, shareDescription, null, securityDescriptor };
            }
            else
            {
                inParams = new object[] { folderPath, shareName, (uint)type, null, shareDescription, null, securityDescriptor };
            }

            var outParams = win32Share.InvokeMethod("Create", inParams);

            return (MethodStatus)Convert.ToUInt32(outParams);
        }

        public static IList<Win32Share> GetAllShares()
        {
            // Queries the local machine only, because no remote scope is given.
            var sharesClass = new ManagementClass("Win32_Share");

            return sharesClass.GetInstances().Cast<ManagementObject>().Select(mo => new Win32Share(mo)).ToList();
        }

        public static Win32Share GetNamedShare(string name)
        {
            // Scans the list with case-sensitive equality and returns the first match, or null
            // when no share has that name.
            return GetAllShares().FirstOrDefault(s => s.Name == name);
        }

        #endregion
    }
}
