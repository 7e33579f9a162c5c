/*
 * Reads data appended to the end of the file whose path is given to the constructor.
 * ExtractInformation searches backward for a 4-byte marker. It then reads the trailer before the
 * marker, which holds a DLL count, a package size, a password, a username and one entry per DLL,
 * and finally copies out the package bytes. ExtractInformation must run first: ExtractDlls and
 * StripPackage only use the DllList, FHeader and Package it fills, writing the DLLs and a .pkg
 * file into the working directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Shared
{
    public class FileExtracter
    {
        public List<DllInfo> DllList { get; set; } = new List<DllInfo>();
        public uint PackageSize { get; set; }
        public uint PackagePosition { get; set; }
        public uint DllCount { get; set; }
        public string OwnName { get; }
        public string Username { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public FirmwareFileHeader FHeader { get; set; } = new FirmwareFileHeader();
        public byte[] Package { get; set; } = Array.Empty<byte>();

        public FileExtracter(String PathOwnProcess)
        {
            OwnName = PathOwnProcess;
        }

        /// <returns> was there any update packages embedded</returns>
        public bool ExtractInformation()
        {
            FileStream? fs = null;
            bool Status = false;
            try
            {
                uint code = 0x41312349;
                code += 0x20402040; //not a constant, so the marker is not in the program's own code

                uint Temp = 0;

                if(OwnName == null)
                {
                    throw new InvalidProgramException("Program name could not be gathered");
                }

                // The search starts at the last 4-byte slot, for example 996 for a 1000-byte file.
                // A file shorter than 4 bytes or larger than uint.MaxValue makes Convert.ToUInt32
                // throw.
                uint Position = Convert.ToUInt32(new FileInfo(OwnName).Length - Marshal.SizeOf(typeof(uint)));
                fs = File.OpenRead(OwnName);

                byte[] Buffer = new byte[64];

                // The scan steps back one byte at a time, so the marker need not be aligned. It
                // stops at the match nearest the end. If no match is found, the loop ends once
                // Position drops below 4, Temp still differs from code, and the method returns
                // false.
                while (Position >= Marshal.SizeOf(typeof(uint)))
                {
                    fs.Seek(Position, SeekOrigin.Begin);
                    fs.Read(Buffer, 0, Marshal.SizeOf(typeof(uint)));
                    Temp = BitConverter.ToUInt32(Buffer, 0);

                    if (Temp != code)
                    {
                        Position--;
                        continue;
                    }

                    break;
                }


                // Going forward, the trailer is: package, then the DLL blocks (data, 64-byte name,
                // 4-byte size), then username (64), password (64), package size (4), DLL count (4)
                // and the marker. Every field is therefore read backward from the marker.
                if (Temp == code)
                {
                    //To avoid Exceptions only extract component list if marker is found in file
                    Status = true;
                    //extract the component list
                    //uint: Size of component list
                    //char[64]:Username to decrypt file
                    //char[64]:Password to decrypt file
                    //<structdlllist>:Complete list of packaged dlls and their size

                    //Get amount of dlls first
                    Position = Position - Convert.ToUInt32(Marshal.SizeOf(typeof(uint)));
                    fs.Seek(Position, SeekOrigin.Begin);
                    fs.Read(Buffer, 0, Marshal.SizeOf(typeof(uint)));
                    // For example, a marker at 996 puts the count at 992, the package size at 988,
                    // the password at 924 and the username at 860.
                    DllCount = BitConverter.ToUInt32(Buffer, 0);

                    //Get size of the package
                    Position = Position - Convert.ToUInt32(Marshal.SizeOf(typeof(uint)));
                    fs.Seek(Position, SeekOrigin.Begin);
                    fs.Read(Buffer, 0, Marshal.SizeOf(typeof(uint)));
                    PackageSize = BitConverter.ToUInt32(Buffer, 0);

                    //Get username and password
                    Position = Position - 64;
                    fs.Seek(Position, SeekOrigin.Begin);
                    fs.Read(Buffer, 0, 64);
                    Password = Encoding.UTF8.GetString(Buffer, 0, 64).TrimEnd('\0');
                    Position -= 64;
                    fs.Seek(Position, SeekOrigin.Begin);
                    fs.Read(Buffer, 0, 64);
                    Username = Encoding.UTF8.GetString(Buffer, 0, 64).TrimEnd('\0');

                    //Get single dll info
                    for (int t = 0; t < DllCount; t++)
                    {
                        // Each entry has its size 4 bytes below the current position and its name
                        // 64 bytes below that, with the DLL bytes directly before the name.
                        // Position ends at the start of that DLL's data, and the next entry lies
                        // below it.
                        DllInfo NewDll = new DllInfo();

                        //Get size of the dll
                        Position = Position - Convert.ToUInt32(Marshal.SizeOf(typeof(uint)));
                        fs.Seek(Position, SeekOrigin.Begin);
                        fs.Read(Buffer, 0, Marshal.SizeOf(typeof(uint)));
                        NewDll.Size = BitConverter.ToUInt32(Buffer, 0);

                        //Get name of the dll
                        Position = Position - 64;
                        fs.Seek(Position, SeekOrigin.Begin);
                        fs.Read(Buffer, 0, 64);
                        NewDll.Name = Encoding.UTF8.GetString(Buffer, 0, 64).TrimEnd('\0');

                        //Compute the position of the dll within the file
                        Position = Position - NewDll.Size;
                        NewDll.Position = Position;

                        DllList.Add(NewDll);
                    }

                    Position = Position - PackageSize;
                    // The package fills the PackageSize bytes directly before the last DLL read.
                    PackagePosition = Position;

                    //Strip encrypted package for future use
                    BinaryReader br_update = new BinaryReader(fs);
                    br_update.BaseStream.Position = PackagePosition;

                    // The header is parsed only to name the output file in StripPackage. The
                    // position is then reset so that Package holds the whole package, header
                    // included.
                    FHeader = FirmwareFileHeader.readFirmwareHeader(br_update);

                    br_update.BaseStream.Position = PackagePosition;
                    Package = br_update.ReadBytes((int)PackageSize);
                    // Closing the BinaryReader also closes fs, and the second Close in finally has
                    // no effect.
                    br_update.Close();
                }
            }
            finally
            {
                // There is no catch, so exceptions such as the one for a missing name reach the
                // caller after the file is closed.
                fs?.Close();
            }
            return Status;
        }

        /// <summary>
        /// Does nothing useful unless ExtractInformation has filled DllList; its default is an
        /// empty list, so no files are written.
        /// </summary>
        public void ExtractDlls()
        {
            if (DllList != null)
            {
                FileStream fs = File.OpenRead(OwnName);


                foreach (DllInfo NewDll in DllList)
                {
                    if (NewDll.Name != null)
                    {
                        //Only write the file when it doesn't exist
                        //Otherwise your may run into File-lock problems
                        if (!File.Exists(Path.Combine(Environment.CurrentDirectory, NewDll.Name)))
                        {
                            // Position is the absolute offset that ExtractInformation computed for
                            // this DLL's data.
                            fs.Seek(NewDll.Position, SeekOrigin.Begin); //Set position
                            byte[] DllData = new byte[NewDll.Size];
                            int Read = fs.Read(DllData, 0, DllData.Length);

                            // A short read leaves that DLL unwritten without reporting it.
                            if (Read == NewDll.Size)
                            {
                                // The relative name resolves against the current directory, which
                                // is the same place the existence check looked.
                                Stream Output = new FileStream(NewDll.Name, FileMode.OpenOrCreate, FileAccess.Write);

                                try
                                {
                                    Output.Write(DllData, 0, Read);
                                }
                                finally
                                {
                                    Output.Close();
                                }
                            }
                        }
                    }
                }
                fs.Close();
            }
        }

        public void StripPackage()
        {
            if (FHeader != null && Package != null)
            {
                FileStream fs_pkg = File.OpenWrite(CFamily.getFamilyName((FAMILY_TYPES)FHeader.familyType) + "_" + 
                                                        FHeader.mainVersion.ToString() + "_" +
                                                        FHeader.subVersion.ToString() + "_" + 
                                                        FHeader.buildVersion.ToString() + "_" +
                                                        FHeader.revisionVersion.ToString() + ".pkg");
                BinaryWriter bw = new BinaryWriter(fs_pkg);
                bw.Write(Package);
                bw.Close();
                fs_pkg.Close();
            }
        }

        /// <summary>
        /// Size is the DLL's length in bytes, Position its absolute start within the source file,
        /// and Name the file name it is written under.
        /// </summary>
        public class DllInfo
        {
            public uint Size { get; set; }
            public uint Position { get; set; }
            public string Name { get; set; } = string.Empty;

        }
    }
}
