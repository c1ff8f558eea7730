/*
 * Drives a serial display panel through one static SerialPort shared by every method. InitCom must
 * succeed before any write; each write turns the text into ASCII bytes, wraps it in a fixed header
 * and a trailer, and sends the frame in one call. WriteString and WriteStringOra end with a fixed
 * footer, while WriteString_V2 uses its own header and ends with an end byte and a checksum from
 * HexSum. Failures are swallowed: writes return 0 on success and 1 on any exception, and InitCom
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data;

namespace TabVelmeTra
{
    class TabelloneChina
    {
        public static bool ShowTempiConcorrente;

        public static int NumOfDigits;
        public static SerialPort UART;
        public static String ComPort;

        /// <summary>
        /// Creates the port on first call as COM plus ComPort at 9600 baud, 8 data bits, no parity,
        /// two stop bits; later calls reuse it and reopen it if closed. If Open throws, UART is
        /// already assigned, so the next call retries on the same object.
        /// </summary>
        public static bool InitCom()
        {
            bool comOpen = false;
            try
            {
                if (UART == null)
                {
                    UART = new SerialPort("COM" + ComPort,9600, Parity.None, 8, StopBits.Two); // modificato da .One a .Two  
                    if (UART.IsOpen == false)
                    {
                        UART.Open();
                        comOpen = true;
                    }
                    else
                    {
                        comOpen = true;
                        } 
                
                }
                else
                {
                    if (UART.IsOpen == false)
                    {
                        UART.Open();
                        comOpen = true;
                    }
                    else
                    {
                        comOpen = true;
                    }
                }
            }
            catch
            {
            }
            return comOpen;
        }
        public static int StartTab()
        {
            try
            {
               
                // Sends a fixed command string and passes through WriteString's 0 or 1.
                int ris = WriteString("E2000000");
                return ris;
            }
            catch
            {
                return 1;
            }

        }
        /// <summary>
        /// Same framing as WriteString but with a header one byte longer; for a five-character time
        /// the frame is 12 + 5 + 2 = 19 bytes.
        /// </summary>
        public static int WriteStringOra(string ora)
        {
            try
            {
                byte[] intestazione = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x57 };

                //Dati come carattere utente : bisogna trasformare in byte e determinare quanti sono i byte di questo campo
                byte[] R1C1 = GetBytes(ora);
                byte[] footer = new byte[] { 0x03, 0x04 };
                byte[] sendToPanel = new byte[intestazione.Length + R1C1.Length + footer.Length]; //sendToPanel conterrà l'intestazione, il messaggio e il footer
                System.Buffer.BlockCopy(intestazione, 0, sendToPanel, 0, intestazione.Length);
                System.Buffer.BlockCopy(R1C1, 0, sendToPanel, intestazione.Length, R1C1.Length);
                System.Buffer.BlockCopy(footer, 0, sendToPanel, intestazione.Length + R1C1.Length, footer.Length);
                UART.Write(sendToPanel, 0, sendToPanel.Length);
                return 0;
            }
            catch
            {
                return 1;
            }
        }
        public static int WriteString(string testo)
        {
            try
            {
                // Fixed header, then the text, then a two-byte footer; "12:30" gives 11 + 5 + 2 =
                // 18 bytes.
                byte[] intestazione = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0xFF, 0x02 };
                // intestazione tutti pannelli : restano invariati per ogni pannello collegato
                // 0x00, 0x00, 0x00,0x00,0x00,0x01,0xFF,0xFF,0xFF,0xFF,0x02

                //Dati come carattere utente : bisogna trasformare in byte e determinare quanti sono i byte di questo campo
                byte[] R1C1 = GetBytes(testo);
                byte[] footer = new byte[] { 0x03, 0x04 };
                byte[] sendToPanel = new byte[intestazione.Length + R1C1.Length + footer.Length]; //sendToPanel conterrà l'intestazione, il messaggio e il footer
                System.Buffer.BlockCopy(intestazione, 0, sendToPanel, 0, intestazione.Length);
                System.Buffer.BlockCopy(R1C1, 0, sendToPanel, intestazione.Length, R1C1.Length);
                System.Buffer.BlockCopy(footer, 0, sendToPanel, intestazione.Length + R1C1.Length, footer.Length);
                UART.Write(sendToPanel, 0, sendToPanel.Length);
                return 0;
            }
            catch
            {
                return 1;
            }

        }

        public static byte[] GetBytes(string str)
        {
            // With the default encoder, characters outside ASCII become '?', one byte per
            // character, so the payload length equals the text length.
            var bytes = Encoding.ASCII.GetBytes(str);
            return bytes;
        }



        public static int AzzeraContatore()
        {
            try
            {
                string testo = "W000000";
                int ris = WriteString(testo);
                return ris;
            }
            catch
            {
                return 1;
            }
        }

        public static int CloseCom()
        {
            try
            {
                // If InitCom never created the port, UART is null and the exception is caught,
                // returning 1.
                UART.Close();
                return 0;
            }
            catch
            {

                return 1;
            }
        }

        public static int WriteString_V2(string testo)
        {
            try
            {
                byte[] intestazione = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x1F, 0x30 };
                byte[] R1C1 = GetBytes(testo);
                byte end = 0x09;
                // Checksum covers only the payload with 0x30 prepended, not the header or the end
                // byte.
                byte cksum = HexSum(R1C1);
                byte[] sendToPanel = new byte[intestazione.Length + R1C1.Length + 2]; //sendToPanel conterrà l'intestazione, il messaggio e il footer
                System.Buffer.BlockCopy(intestazione, 0, sendToPanel, 0, intestazione.Length);
                System.Buffer.BlockCopy(R1C1, 0, sendToPanel, intestazione.Length, R1C1.Length);

                sendToPanel[sendToPanel.Length - 2] = end;
                sendToPanel[sendToPanel.Length - 1] = cksum;

                UART.Write(sendToPanel, 0, sendToPanel.Length);

                return 0;
            }
            catch
            {
                return 1;
            }

        }



        public static string ByteArrayToString(byte[] ba)
        {
            return BitConverter.ToString(ba).Replace("-","");
        }

        /// <summary>
        /// Returns a new array one byte longer. With head true, newByte goes to index 0 and the
        /// original shifts right by one; otherwise newByte is appended. For example, {1,2} with 9
        /// gives {9,1,2} or {1,2,9}.
        /// </summary>
        public static byte[] addByteToArray(bool head, byte[] bArray, byte newByte)
        {
            byte[] newArray = new byte[bArray.Length + 1];
            bArray.CopyTo(newArray, head ? 1 : 0);
            if (head)
                newArray[0] = newByte;
            else
                newArray[newArray.Length - 1] = newByte;
                return newArray;
        }
        /// <summary>
        /// Prepends 0x30 to the bytes, sums them as ints and keeps byte 0 of the int, which on a
        /// little-endian machine is the sum modulo 256; for "12", 0x30 + 0x31 + 0x32 = 147 = 0x93.
        /// </summary>
        public static byte HexSum(byte[] hexsum) {
            byte b1 = 0;
            hexsum = TabelloneChina.addByteToArray(true, hexsum, 0x30);
            int int_sum = 0;
            foreach (int x in hexsum) {
                int_sum += x;
            }
            byte[]  sum_array = BitConverter.GetBytes(int_sum);
            if (sum_array.Length > 0)
                b1 = sum_array[0];
            return b1;
        }
    }
}
