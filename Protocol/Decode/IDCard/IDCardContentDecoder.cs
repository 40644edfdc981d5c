/*
 * Loads a file's bytes and builds an IDCardContent from them for the AP_Nordatix protocol,
 * reporting the outcome in message boxes instead of throwing. Files larger than 100 MiB are cut to
 * that size only if the user confirms; otherwise nothing is decoded. Any error, including a
 * missing file, is shown in an error box, and the method returns null when no content was built.
 */
using System;
using System.IO;

namespace BELTEDEX.Protocol.Decode.IDCard
{
    public class IDCardContentDecoder
    {
        /// <summary>
        /// 最大读取文件大小  100M，超长截断
        /// </summary>
        public const long FileStreamMaxLength = 1024 * 1024 * 100;

        public IDCardContent DecodeHEXFile(String fileName)
        {
            IDCardContent decodeResult = null;
            System.IO.FileStream fileStream = null;
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    throw new Exception(fileName + " 文件不存在!");
                }

                System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                fileStream = fileInfo.OpenRead();
                long totalSize = fileInfo.Length;
 
                // Cancel returns null, and the finally block still closes the stream. For a 150
                // MiB file the prompt shows "150.00".
                if (totalSize > FileStreamMaxLength)
                {
                    double sizeM = totalSize / 1024.0 / 1024.0;
                    if (System.Windows.Forms.MessageBox.Show(String.Format("当前所选文件{0}M字节，超过最大限制{1}M字节，确定自动截断只读取限定长度字节？", sizeM.ToString("F2"), 100), "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                    {
                        totalSize = FileStreamMaxLength;
                    }
                    else
                    {
                        return null;
                    }
                }
 
                byte[] contentBytes = new byte[totalSize];
                int bytesRead = 0;
                if (fileStream.CanRead)
                {
                    // Makes one Read call of up to totalSize bytes into a buffer of that size. The
                    // int cast holds because totalSize is at most the 100 MiB limit at this point.
                    bytesRead = fileStream.Read(contentBytes, 0, (int)totalSize);
                }

                decodeResult = new IDCardContent(contentBytes, NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                contentBytes = null;
                if (decodeResult != null)
                {
                    Common.MsgBox.Information("解析完成！" + decodeResult.ReportTitle + decodeResult.BarCode);
                }
                else
                {
                    Common.MsgBox.Information("解析完成！");
                }
            }
            catch (Exception e)
            {
                Common.MsgBox.Error(e.Message);
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                    fileStream = null;
                }
                // Each call ends with a forced full collection followed by a wait for finalizers,
                // which reclaims the content buffer released at 667.
                GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
                GC.WaitForPendingFinalizers();
            }
            return decodeResult;
        }
    }
}
