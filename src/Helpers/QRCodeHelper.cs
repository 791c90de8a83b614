/*
 * Builds a QR code image for WPF with QRCoder. The text is encoded at error-correction level L
 * with UTF-8 ECI and the requested version, drawn as a black-on-white GDI+ bitmap, copied into a
 * GDI HBITMAP and wrapped as a frozen BitmapSource. Both overloads follow the same path; the
 * second also draws an icon over the code. This code owns the HBITMAP, and the finally block
 * releases it through DeleteObject whenever one was created, whether the conversion succeeds or
 * throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;
using Common;
using QRCoder;

namespace WpfCommon.Helpers
{
    public static class QRCodeHelper
    {
        //释放指针引用，不然会导致程序运行一段时间内存溢出
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject", SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject);


        /// <summary>
        /// pixel is passed as pixels per module, so the image side grows with it and with the
        /// module count that version sets. Any exception inside try is logged and gives null.
        /// </summary>
        public static ImageSource GetQRCodeImg(string msg, int version, int pixel)
        {
            IntPtr hBitmap = IntPtr.Zero;
            try
            {
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                QRCodeData qrCodeData = qrGenerator.CreateQrCode(msg, QRCodeGenerator.ECCLevel.L, true, true, QRCodeGenerator.EciMode.Utf8, version);
                QRCode qrCode = new QRCode(qrCodeData);
                // The final true asks QRCoder to draw the quiet-zone border. The GDI+ bitmap can
                // be disposed right after GetHbitmap because the HBITMAP is a separate GDI object.
                using (System.Drawing.Bitmap bitmap = qrCode.GetGraphic( pixel, System.Drawing.Color.Black, System.Drawing.Color.White,true))
                {
                    hBitmap = bitmap.GetHbitmap();
                }
                BitmapSource bitmapSource = Imaging.CreateBitmapSourceFromHBitmap(hBitmap,
                    IntPtr.Zero,
                    Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
                // Freezing makes the BitmapSource read-only so other threads can use it. It holds
                // its own pixels, so it stays valid after finally deletes hBitmap.
                bitmapSource.Freeze();
                if (bitmapSource == null)
                {
                    LogFile.LogDebug("生成二维码的图片资源为空，二维码内容:" + msg);
                }
                return bitmapSource;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
            finally
            {
                if (hBitmap != IntPtr.Zero)
                {
                    // If DeleteObject fails, the Win32Exception thrown here replaces the normal
                    // return value or the null from catch.
                    if (!DeleteObject(hBitmap))
                    {
                        throw new Win32Exception();
                    }
                }
            }
        }

        /// <summary>
        /// Same path as the overload above, with icon drawn over the code.
        /// </summary>
        public static ImageSource GetQRCodeImg(string msg, int version, int pixel, System.Drawing.Bitmap icon)
        {
            IntPtr hBitmap = IntPtr.Zero;
            try
            {
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                QRCodeData qrCodeData = qrGenerator.CreateQrCode(msg, QRCodeGenerator.ECCLevel.L, true, true, QRCodeGenerator.EciMode.Utf8, version);
                QRCode qrCode = new QRCode(qrCodeData);
                // Here icon takes 15 percent of the image, with an icon border width of 1 and the
                // quiet zone drawn.
                using (System.Drawing.Bitmap bitmap = qrCode.GetGraphic(pixel, System.Drawing.Color.Black, System.Drawing.Color.White, icon, 15, 1, true))
                {
                    hBitmap = bitmap.GetHbitmap();
                }
                BitmapSource bitmapSource = Imaging.CreateBitmapSourceFromHBitmap(hBitmap,
                    IntPtr.Zero,
                    Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
                bitmapSource.Freeze();
                if (bitmapSource == null)
                {
                    LogFile.LogDebug("生成二维码的图片资源为空，二维码内容:" + msg);
                }
                return bitmapSource;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
            finally
            {
                if (hBitmap != IntPtr.Zero)
                {
                    if (!DeleteObject(hBitmap))
                    {
                        throw new Win32Exception();
                    }
                }
            }
        }
    }
}
