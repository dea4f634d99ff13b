/*
 * Writes every file and subfolder under sourceFolder into zipPath as an uncompressed ZIP64
 * archive, using two passes over one entry list. The first pass writes a local header and the raw
 * bytes for each entry, and records where each header began. The second pass writes a central
 * directory record for each entry, pointing back to those recorded positions. The ZIP64 end
 * record, its locator and the classic end record then follow, built from the saved positions and
 * the entry count. A failure, such as a source file that cannot be read, stops the archive: the
 * file is closed and the exception is passed on to the caller.
 */
using System; using System.Collections.Generic; using System.Windows.Forms; using System.Diagnostics; using System.IO; using System.Text;
using System.Globalization; using System.Threading; using System.Collections.Specialized; using System.Collections; using Aspose.Email.Mapi;
using Aspose.Email.Exchange; using Aspose.Email; using Aspose.Email.Calendar;
using System.Security;
using System.Security.Cryptography;
namespace PSTConverterWizard{ public partial class MainWindow:Form{ private void CreateZipArchive(string sourceFolder,string zipPath){ FileStream zipStream=null;try{ List<long> entryOffsets=new List<long>();
// The search is recursive, so subfolders become their own entries. Both passes walk this same
// array.
string[] entries=Directory.GetFileSystemEntries(sourceFolder,EmbeddedResources.StringResources.ReadString(24884),SearchOption.AllDirectories);
// File.Create truncates any existing file at zipPath. This fixed prefix opens every local header.
zipStream=File.Create(zipPath);byte[] localHeaderSignature=new byte[]{0x50,0x4b,0x3,0x4,0x2d,0x0,0x0,0x8,0x0,0x0};
// The name is made relative by dropping the folder and one more character. For example, with
// sourceFolder C:\out and entry C:\out\a\b.txt, Remove(0, 7) leaves a\b.txt.
foreach(string entry in entries){try{FileInfo info=new FileInfo(entry);string entryName=entry.Remove(0,sourceFolder.Length+1);
// Both passes rewrite the name with the same resource strings, so a local header and its central
// record carry identical names.
entryName=entryName.Replace(EmbeddedResources.StringResources.ReadString(7414),EmbeddedResources.StringResources.ReadString(24887));if((info.Attributes&FileAttributes.Directory)==FileAttributes.Directory)entryName+=EmbeddedResources.StringResources.ReadString(24887);
// The position is taken before any header byte is written, so it is exactly where the central
// record must point.
long localHeaderOffset=zipStream.Position;entryOffsets.Add(localHeaderOffset);zipStream.Write(localHeaderSignature,0,10);
// Every entry gets the same fixed four-byte time and date, whatever the file's own times are.
try{byte[] timeStamp=new byte[]{0x23,0x3e,0xa7,0x4c};zipStream.Write(timeStamp,0,4);
}catch(Exception ex){MessageBox.Show(ex.Message);}
// size stays 0 for directories, and the size fields below record that 0. A file whose read fails
// stops the archive.
int size=0;try{if((info.Attributes&FileAttributes.Directory)!=FileAttributes.Directory){
byte[] data=File.ReadAllBytes(entry);uint crc=EmbeddedResources.Crc32.Compute(data);
// The CRC is written least significant byte first, so 0x12345678 becomes 78 56 34 12.
byte[] crcBytes=new byte[4];crcBytes[3]=(byte)(crc>>24&255);crcBytes[2]=(byte)(crc>>16&255);crcBytes[1]=(byte)(crc>>8&255);crcBytes[0]=(byte)(crc&255);zipStream.Write(crcBytes,0,4);size=data.Length;
}else{byte[] emptyCrc=new byte[]{0x0,0x0,0x0,0x0};zipStream.Write(emptyCrc,0,4);}}catch{throw;}
// Both 32-bit size fields are set to all ones, so readers take the real sizes from the ZIP64 extra
// field after the name.
byte[] sizeMarkers=new byte[]{0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff};zipStream.Write(sizeMarkers,0,8);
// The length is the UTF-8 byte count, written low byte first; a 300-byte name gives 0x2C then
// 0x01. The extra length, 20, is the 4-byte extra header plus the four 4-byte words written after
// the name.
short nameLength=(short)Encoding.UTF8.GetByteCount(entryName);byte lengthLow=(byte)nameLength;zipStream.WriteByte(lengthLow);byte lengthHigh=(byte)(nameLength>>8);zipStream.WriteByte(lengthHigh);byte[] extraLength=new byte[]{0x14,0x0};zipStream.Write(extraLength,0,2);
// The extra header declares 16 data bytes: two eight-byte sizes, each made of four size bytes and
// four zero bytes.
byte[] nameBytes=Encoding.UTF8.GetBytes(entryName);zipStream.Write(nameBytes,0,nameBytes.Length);byte[] extraHeader=new byte[]{0x1,0x0,0x10,0x0};zipStream.Write(extraHeader,0,4);byte[] sizeBytes=new byte[4];
// For example, size 1000 (0x3E8) is written as E8 03 00 00.
sizeBytes[3]=(byte)((size>>24)&0xff);sizeBytes[2]=(byte)((size>>16)&0xff);sizeBytes[1]=(byte)((size>>8)&0xff);sizeBytes[0]=(byte)(size&0xff);zipStream.Write(sizeBytes,0,4);
// The same size fills both fields because the data is stored without compression. The file's bytes
// then follow the header directly.
byte[] zeroBytes=new byte[4];zipStream.Write(zeroBytes,0,4);zipStream.Write(sizeBytes,0,4);zipStream.Write(zeroBytes,0,4);if((info.Attributes&FileAttributes.Directory)!=FileAttributes.Directory){
byte[] data=File.ReadAllBytes(entry);zipStream.Write(data,0,data.Length);
}}catch{throw;}}
// The central directory starts where the last entry's data ended. Its start is kept for the end
// records.
long centralDirectoryStart=zipStream.Position;byte[] centralHeaderSignature=new byte[]{0x50,0x4b,0x1,0x2,0x2d,0x0,0xa,0x0,0x0,0x8,0x0,0x0};int entryIndex=0;
// entryIndex pairs each record with entryOffsets by position, so this loop must keep the first
// pass's order.
foreach(string entry in entries){
try{FileInfo info=new FileInfo(entry);string entryName=entry.Remove(0,sourceFolder.Length+1);entryName=entryName.Replace(EmbeddedResources.StringResources.ReadString(7414),EmbeddedResources.StringResources.ReadString(24887));
if((info.Attributes&FileAttributes.Directory)==FileAttributes.Directory)entryName+=EmbeddedResources.StringResources.ReadString(24887);
zipStream.Write(centralHeaderSignature,0,12);
try{byte[] timeStamp=new byte[]{0x23,0x3e,0xa7,0x4c};zipStream.Write(timeStamp,0,4);
}catch(Exception ex){MessageBox.Show(ex.Message);}
int size=0;try{if((info.Attributes&FileAttributes.Directory)!=FileAttributes.Directory){
byte[] data=File.ReadAllBytes(entry);uint crc=EmbeddedResources.Crc32.Compute(data);
byte[] crcBytes=new byte[4];crcBytes[3]=(byte)(crc>>24&255);crcBytes[2]=(byte)(crc>>16&255);crcBytes[1]=(byte)(crc>>8&255);crcBytes[0]=(byte)(crc&255);zipStream.Write(crcBytes,0,4);size=data.Length;
}else{byte[] emptyCrc=new byte[]{0x0,0x0,0x0,0x0};zipStream.Write(emptyCrc,0,4);}}catch{throw;}
byte[] sizeMarkers=new byte[]{0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff};zipStream.Write(sizeMarkers,0,8);
// The extra length is 28: the 4-byte header, 16 bytes of sizes and an 8-byte offset.
short nameLength=(short)Encoding.UTF8.GetByteCount(entryName);byte lengthLow=(byte)nameLength;zipStream.WriteByte(lengthLow);byte lengthHigh=(byte)(nameLength>>8);zipStream.WriteByte(lengthHigh);byte[] extraLength=new byte[]{0x1c,0x0};zipStream.Write(extraLength,0,2);
byte[] commentAndAttributes=new byte[]{0x0,0x0,0x0,0x0,0x0,0x0,0x0,0x0};zipStream.Write(commentAndAttributes,0,8);
// The last four bytes are all ones, which sends readers to the eight-byte offset in the extra
// field.
byte[] attributesAndOffset=new byte[]{0xed,0x41,0xff,0xff,0xff,0xff};zipStream.Write(attributesAndOffset,0,6);byte[] nameBytes=Encoding.UTF8.GetBytes(entryName);zipStream.Write(nameBytes,0,nameBytes.Length);
byte[] extraHeader=new byte[]{0x1,0x0,0x18,0x0};zipStream.Write(extraHeader,0,4);byte[] sizeBytes=new byte[4];
sizeBytes[3]=(byte)((size>>24)&0xff);sizeBytes[2]=(byte)((size>>16)&0xff);sizeBytes[1]=(byte)((size>>8)&0xff);sizeBytes[0]=(byte)(size&0xff);zipStream.Write(sizeBytes,0,4);
byte[] zeroBytes=new byte[4];zipStream.Write(zeroBytes,0,4);zipStream.Write(sizeBytes,0,4);zipStream.Write(zeroBytes,0,4);
// The recorded offset is written least significant byte first, so 0x1234 gives 34 12 followed by
// six zero bytes.
byte[] offsetBytes=new byte[8];offsetBytes[7]=(byte)(entryOffsets[entryIndex]>>56&255);offsetBytes[6]=(byte)(entryOffsets[entryIndex]>>48&255);offsetBytes[5]=(byte)(entryOffsets[entryIndex]>>40&255);
offsetBytes[4]=(byte)(entryOffsets[entryIndex]>>32&255);offsetBytes[3]=(byte)(entryOffsets[entryIndex]>>24&255);offsetBytes[2]=(byte)(entryOffsets[entryIndex]>>16&255);offsetBytes[1]=(byte)(entryOffsets[entryIndex]>>8&255);
offsetBytes[0]=(byte)(entryOffsets[entryIndex]&255);zipStream.Write(offsetBytes,0,8);entryIndex++;
}catch{throw;}}
// zip64EndStart marks both the end of the central directory and the position the locator later
// points to.
long zip64EndStart=zipStream.Position;byte[] zip64EndRecord=new byte[]{0x50,0x4b,0x6,0x6,0x2c,0x0,0x0,0x0,0x0,0x0,0x0,0x0,0x2d,0x0,0xa,0x0};try{zipStream.Write(zip64EndRecord,0,zip64EndRecord.Length);}catch{}
byte[] zeros=new byte[8];zipStream.Write(zeros,0,8);byte[] entryCount=new byte[4];
// The count is written as four bytes plus four zero bytes, which fills an eight-byte field, and it
// is written twice.
entryCount[3]=(byte)((entryOffsets.Count>>24)&0xff);entryCount[2]=(byte)((entryOffsets.Count>>16)&0xff);entryCount[1]=(byte)((entryOffsets.Count>>8)&0xff);entryCount[0]=(byte)(entryOffsets.Count&0xff);zipStream.Write(entryCount,0,4);zipStream.Write(zeros,0,4);
zipStream.Write(entryCount,0,4);zipStream.Write(zeros,0,4);
// The directory size is the gap between the two saved positions. A directory from 5000 to 5300
// gives 300, written in eight little-endian bytes.
byte[] directorySize=new byte[8];
directorySize[7]=(byte)((zip64EndStart-centralDirectoryStart)>>56);directorySize[6]=(byte)((zip64EndStart-centralDirectoryStart)>>48);
directorySize[5]=(byte)((zip64EndStart-centralDirectoryStart)>>40);directorySize[4]=(byte)((zip64EndStart-centralDirectoryStart)>>32);directorySize[3]=(byte)((zip64EndStart-centralDirectoryStart)>>24);
directorySize[2]=(byte)((zip64EndStart-centralDirectoryStart)>>16);directorySize[1]=(byte)((zip64EndStart-centralDirectoryStart)>>8);directorySize[0]=(byte)((zip64EndStart-centralDirectoryStart)&255);zipStream.Write(directorySize,0,8);
byte[] offsetField=new byte[8];offsetField[7]=(byte)(centralDirectoryStart>>56&255);offsetField[6]=(byte)(centralDirectoryStart>>48&255);offsetField[5]=(byte)(centralDirectoryStart>>40&255);offsetField[4]=(byte)(centralDirectoryStart>>32&255);offsetField[3]=(byte)(centralDirectoryStart>>24&255);offsetField[2]=(byte)(centralDirectoryStart>>16&255);offsetField[1]=(byte)(centralDirectoryStart>>8&255);offsetField[0]=(byte)(centralDirectoryStart&255);zipStream.Write(offsetField,0,8);
// The locator follows: its signature, four zero bytes, then the ZIP64 end record's position,
// reusing offsetField. A 1 and three zero bytes end it.
byte[] locatorSignature=new byte[]{0x50,0x4b,0x6,0x7};try{zipStream.Write(locatorSignature,0,locatorSignature.Length);}catch{}zipStream.Write(zeros,0,4);offsetField[7]=(byte)(zip64EndStart>>56&255);offsetField[6]=(byte)(zip64EndStart>>48&255);
offsetField[5]=(byte)(zip64EndStart>>40&255);offsetField[4]=(byte)(zip64EndStart>>32&255);offsetField[3]=(byte)(zip64EndStart>>24&255);offsetField[2]=(byte)(zip64EndStart>>16&255);
offsetField[1]=(byte)(zip64EndStart>>8&255);offsetField[0]=(byte)(zip64EndStart&255);zipStream.Write(offsetField,0,8);zipStream.WriteByte(0x1);zipStream.Write(zeros,0,3);
byte[] endSignature=new byte[]{0x50,0x4b,0x5,0x6};try{zipStream.Write(endSignature,0,endSignature.Length);}catch{}
// The classic end record's counts, sizes and offset are all ones, so readers use the ZIP64
// records. The two final zero bytes end the record.
byte[] endRecord=new byte[]{0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0x0,0x0};try{zipStream.Write(endRecord,0,endRecord.Length);}catch{}
// Close flushes the buffered bytes and releases the file.
zipStream.Close();}catch{if(zipStream!=null)zipStream.Close();throw;}}}}
