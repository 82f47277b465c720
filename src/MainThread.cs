/*
 * Runs a serial-port dialogue with an attached device on a worker thread that wakes every 100 ms
 * and acts on a set of shared flags. A caller opens the port with openPort, hands over the
 * settings window with setCOMWindowHandler, and then calls waitNowForConnection. The loop waits
 * for the device's byte 10, answers with "a", and on byte 98 marks the link as connected and asks
 * for the device's data with "o". startSendingDataToSystem switches the loop into a block-by-block
 * upload: each block gets a two-byte header, an ACK byte 97 and then its payload, and the upload
 * ends with a one-byte additive checksum. The serial event handler, the loop and the public
 * methods called from the windows all read and write the same flags, and the helpers that change
 * controls marshal onto the window's thread with Invoke.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;



namespace WindowsApplication1
{
    /// <summary>
    /// WATEK PROGRAMU ODPOWIEDZIAL ZA OBSLUGE KOMUNIKACJI Z URZADZENIEM
    /// </summary>
    /// 
    public class MainThread
    {       
        /// <summary>
        /// ZMIENNE
        /// </summary>
        /// 
        private const int wait_1 = 50; 
        /// <summary>
        /// Every lookup on this manager passes MainWindow.ci as the culture, so all message and
        /// status texts follow that culture.
        /// </summary>
        ResourceManager rm = new ResourceManager("WindowsApplication1.Language", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Set by the constructor and used on every path, including the blink branch that runs
        /// before any port is opened.
        /// </summary>
        private Form1 MainWindow;
        /// <summary>
        /// Stays null until setCOMWindowHandler is called. waitNowForConnection,
        /// changeButton12Enable and the handshake branches of run all dereference it, so it must be
        /// set before a connection is requested.
        /// </summary>
        private Form2 COMWindow;
        /// <summary>
        /// Created by openPort. The branches of run that use it only run once a connection has been
        /// requested or made.
        /// </summary>
        private SerialPort rs232;

        private char[] inputData = new char[2048];
        private byte[] binaryInputData = new byte[2048];

        private int inputData_ind;
        /// <summary>
        /// Loop condition of run. stopThread clears it, and the loop then ends once it finishes the
        /// pass it is in, including any inner wait loop.
        /// </summary>
        private bool threadCond;
        /// <summary>
        /// Set by waitNowForConnection and cleared when the handshake succeeds, times out or is
        /// cleaned up. While it is true, incomingData reads single bytes into connectionByte.
        /// </summary>
        private bool waitForConnection = false;
        /// <summary>
        /// Counts 100 ms passes of the handshake wait. The wait gives up at 200 passes, about 20
        /// seconds.
        /// </summary>
        private int waitForConnectionCounter = 0;
        /// <summary>
        /// Last byte seen from the device. incomingData writes it on the port's event thread, and
        /// during an upload the ACK loop in run writes it directly.
        /// </summary>
        private byte connectionByte = 0;
        /// <summary>
        /// Set to 1 only after the handshake's byte 98, and set back to 0 on disconnect or failed
        /// transfers. startPilotProg, startSendingDataToSystem, startReceivingData and
        /// breakConnectionWithSystem all require it to be 1.
        /// </summary>
        public byte connectionStatus=0;
        Thread runningThread;
        /// <summary>
        /// True from startSendingDataToSystem until the final ACK or a timeout. While it is true,
        /// breakConnectionWithSystem refuses to disconnect and the automatic receive after
        /// connecting is skipped.
        /// </summary>
        public bool sendingData=false;
        /// <summary>
        /// Number of the upload block in progress. Values 1 to 14 are blocks, 15 means the checksum
        /// has been sent and its ACK is awaited, and 0 stops the block chain after a failure or
        /// disconnect.
        /// </summary>
        private int dataFieldNum = 1;
        /// <summary>
        /// Set right after a header (or the checksum) is written. The next pass of run then waits
        /// for byte 97 before anything else is sent.
        /// </summary>
        private bool waitForACK = false;
        private bool waitForConnectionACK = false;
        /// <summary>
        /// 1 means the next step of the current block is its header, 2 means its payload. The ACK
        /// wait sets it to 2 when it ends.
        /// </summary>
        private int senderState = 0;
        /// <summary>
        /// Tries made by the ACK loop in run, 100 ms apart. The loop gives up at 40, about 4
        /// seconds.
        /// </summary>
        private int timeOutCounter=0;
        /// <summary>
        /// 0 or 1, whichever colour the connect button shows while the link is down.
        /// </summary>
        private int Button_blink_state = 0;
        /// <summary>
        /// Passes since the last blink toggle. It is reset at 10, so the colour flips about once a
        /// second.
        /// </summary>
        private int Button_Blink_Counter = 0;
        /// <summary>
        /// Passes spent waiting for byte 98 after "a" was sent. The wait gives up above 90.
        /// </summary>
        private int connectionACKTimeOut = 0;
        /// <summary>
        /// Byte the device must send to start the handshake. When it arrives, run answers with "a".
        /// </summary>
        private byte CONNECTION_BYTE = 10;
        private string recString = "";
        /// <summary>
        /// Running 8-bit sum of every payload byte of an upload. It is kept in a one-element array
        /// so it can go straight to Write(byte[], 0, 1) as the last block.
        /// </summary>
        public byte[] HomeCRC = new byte[1];
        /// <summary>
        /// True while the device's data dump is being collected. While it is true, incomingData
        /// copies 281-byte chunks into Config.receive_buffer.
        /// </summary>
        public bool receivingData=false;
        /// <summary>
        /// Bytes copied so far by incomingData. It is also the write offset into the receive
        /// buffer, and the receive ends at 1686.
        /// </summary>
        private int receivingDataCounter=0;
        /// <summary>
        /// Passes since the receive started. The receive fails above 120 passes, about 12 seconds,
        /// unless all bytes have come.
        /// </summary>
        private int receivingDataTimeOut = 0;
        /// <summary>
        /// METODY
        /// </summary>
        public MainThread(Form1 mainWindow)
        {    
            // Only the blink branch of run needs nothing beyond MainWindow. The other branches
            // start once later calls set their flags, so the loop can start here before any port
            // exists.
            inputData_ind = 0;
            dataFieldNum = 1;
            this.MainWindow = mainWindow;
            waitForConnectionACK = false;
            connectionACKTimeOut = 0;
            waitForConnection = false;
            waitForConnectionCounter = 0;
            connectionByte = 0;
            connectionStatus = 0;
            HomeCRC[0] = 0;
            receivingData = false;
            receivingDataTimeOut = 0;
            threadCond = true;
            // Threads created this way are foreground threads, so the process keeps running until
            // stopThread ends the loop.
            runningThread = new Thread(new ThreadStart(run));
            runningThread.Start();
        }

        /// <summary>
        /// Must run before waitNowForConnection. The handshake branches and changeButton12Enable
        /// write to this window's controls.
        /// </summary>
        public void setCOMWindowHandler(Form2 comWindow)
        {
            COMWindow = comWindow;
        }

        /// <summary>
        /// Worker loop body. Each pass runs, in this order, the handshake wait, the wait for byte
        /// 98, the button blink, the upload step and the receive check. The ACK waits inside it
        /// loop on their own, so while they run no other branch is served.
        /// </summary>
        public void run()
        {
            
            while (threadCond == true)
            {
                // Each pass of the loop sleeps 100 ms, so every counter below counts roughly
                // tenths of a second, plus any time spent blocked in serial writes or message
                // boxes.
                Thread.Sleep(100); //CZEKA ZEBY NIE ZAMULAC BAZSTRADY 
                // Example: after 150 passes the COM window's progress bar shows 75, and at pass
                // 200 the else branch reports that no answer came and closes the port.
                if (waitForConnection == true) //JESLI ZADANO POLACZENIA Z UKLADEM TO CZEKAMY NA JAKAS REAKCJE W PRZECIWNYM RAZIE PRZERYWAMY OCZEKIWANIE UPLYWA CZAS I PODAJEMY KOMUNIKAT ZE NIE MA ODPOWIEDZI ZWROTNEJ
                {
                    waitForConnectionCounter++;
                    if (waitForConnectionCounter < 200)
                    {
                        UpdateProgressBar(waitForConnectionCounter / 2);
                        // connectionByte is filled by incomingData on the port's event thread.
                        // Once it equals CONNECTION_BYTE, the reply is sent once, and
                        // waitForConnectionACK stops it from being sent again on later passes.
                        if ((connectionByte == CONNECTION_BYTE) && (waitForConnectionACK == false))
                        {
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            byte[] bufor = encoding.GetBytes("a");
                            // The single byte is written straight to the underlying stream and
                            // flushed, not through the port's text Write.
                            rs232.BaseStream.Write(bufor, 0, 1);
                            rs232.BaseStream.Flush();
                            waitForConnectionACK = true;
                            connectionACKTimeOut = 0;
                        }
                    }
                    else
                    {
                        // Lets both windows close again and re-enables the buttons before the
                        // warning, then resets the handshake state so a new waitNowForConnection
                        // starts from zero.
                        COMWindow.COMcloseBlock = false;
                        MainWindow.closeBlock = false;
                        changeButton12Enable(true);
                        TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_1", MainWindow.ci), rm.GetString("ERROR", MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        UpdateProgressBar(0);
                        waitForConnectionCounter = 0;
                        waitForConnection = false;
                        connectionByte = 0;
                        UpdateCOMWindowStatus(rm.GetString("DISCONNECTED", MainWindow.ci));
                        UpdateMainWindowStatus(rm.GetString("DISCONNECTED", MainWindow.ci));
                        rs232.Close();
                    }
                }

                // The counter goes up once here and once per 100 ms inside the loop, so the wait
                // ends after about 9 seconds. Byte 98 can only arrive through incomingData, which
                // keeps reading because waitForConnectionACK is still true. If 98 is already
                // there, the loop is skipped.
                if (waitForConnectionACK == true)
                {
                   connectionACKTimeOut++;
                    while (connectionByte != 98)
                    {
                        connectionACKTimeOut++;
                        Thread.Sleep(100);
                        if (connectionACKTimeOut > 90)
                        {
                            COMWindow.COMcloseBlock = false;
                            MainWindow.closeBlock = false;
                            changeButton12Enable(true);    
                            TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_1", MainWindow.ci), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            UpdateProgressBar(0);
                            waitForConnection = false;
                            waitForConnectionCounter = 0;
                            connectionByte = 0;
                            UpdateCOMWindowStatus(rm.GetString("DISCONNECTED", MainWindow.ci));
                            UpdateMainWindowStatus(rm.GetString("DISCONNECTED", MainWindow.ci));
                            rs232.Close();
                            // Both flags are cleared so that neither this branch nor the handshake
                            // branch runs again on later passes.
                            waitForConnectionACK = false;
                            waitForConnection = false;
                            break;
                        }                    
                    }
                    // Reached both after the loop sees 98 and after the timeout break. On the
                    // timeout, connectionByte was reset to 0, so only a real 98 gets here.
                    if (connectionByte == 98)
                    {
                        COMWindow.COMcloseBlock = false;
                        MainWindow.closeBlock = false;
                        changeButton12Enable(true);
                        TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_2", MainWindow.ci), rm.GetString("SUCCESS", MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        UpdateProgressBar(0);
                        waitForConnection = false;
                        UpdateCOMWindowStatus(rm.GetString("CONNECTED", MainWindow.ci));
                        UpdateMainWindowStatus(rm.GetString("CONNECTED", MainWindow.ci));
                        // The COM window status is set to connected just before the window is
                        // closed.
                        CloseCOMWindow();
                        waitForConnectionACK = false;
                        // connectionStatus becomes 1 before startReceivingData is called, because
                        // that method refuses to start without it.
                        connectionStatus = 1;

                        try
                        {
                            Thread.Sleep(100);
                            // Asks for the device's data at once after connecting, unless a
                            // transfer is already flagged. If a serial call inside throws, all
                            // transfer state is cleaned up and the port is closed.
                            if (receivingData == false && sendingData == false)
                                startReceivingData();
                        }
                        catch (Exception e)
                        {
                            rs232CleanUpAll();
                            MessageBox.Show(rm.GetString("THREAD_MESSAGE_3", MainWindow.ci), rm.GetString("ERROR", MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }



                // While not connected, the button flips colour every 10 passes, about once a
                // second. Once connected, it is set back to normal on every pass.
                if (connectionStatus == 0 && threadCond == true)
                {
                    Button_Blink_Counter++;
                    if (Button_Blink_Counter >= 10)
                    {
                        if (Button_blink_state == 0)
                        {
                            changeBlink(true);
                            Button_blink_state = 1;
                        }
                        else
                        {
                            changeBlink(false);
                            Button_blink_state = 0;
                        }
                        Button_Blink_Counter = 0;
                    }
                }
                else
                {
                    changeBlink(false);
                }


                // One pass can chain three steps. The ACK wait sets senderState to 2, the current
                // block's state-2 branch sends its payload and moves dataFieldNum on, and the next
                // block's state-1 branch, checked right after, sends its header and sets
                // waitForACK again. So each ACK leads to one payload and the next header in the
                // same pass.
                if (sendingData == true) //JESLI URZADZENIE TRANSMITUJE DANE
                {

                    // The incomingData handler is detached for the whole send, so this loop reads
                    // the ACK directly with ReadByte, once a byte has come. It waits for a new byte
                    // value 97 and gives up after 40 tries of 100 ms each.
                    if (waitForACK == true) //URZADZNIEE CZEKA NA ACK
                    {
                        timeOutCounter = 0;
                        // connectionByte is cleared first so that a 97 left over from an earlier
                        // block is not taken as this block's ACK.
                        connectionByte = 0;
                        while (connectionByte != 97)
                        {
                            // Reads at most one byte per try. A byte other than 97 is overwritten
                            // by the next one read.
                            if (rs232.BytesToRead > 0)
                                connectionByte = (byte)rs232.ReadByte();
                            timeOutCounter++;
                            Thread.Sleep(100);
                            if (timeOutCounter >= 40)
                            {
                                // Block 15 means only the checksum's ACK was missing, and that
                                // case gets its own message.
                                if (dataFieldNum != 15)
                                {
                                    MainWindow.closeBlock = false;
                                    TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_4", MainWindow.ci), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    MainWindow.closeBlock = false;
                                    TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_5", MainWindow.ci), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                MainWindow.closeBlock = false;
                                changeButton12Enable(true);
                                UpdateProgressBar(0);
                                waitForConnection = false;
                                UpdateCOMWindowStatus(rm.GetString("DISCONNECTED", MainWindow.ci));
                                UpdateMainWindowStatus(rm.GetString("DISCONNECTED", MainWindow.ci));
                                UpdateMainWindowProgressBar(0);
                                // sendingData false stops later passes from entering this branch.
                                // dataFieldNum 0 matches no block below, so nothing more is sent
                                // in this pass either.
                                sendingData = false;
                                dataFieldNum = 0;
                                connectionStatus = 0;
                                rs232.Close();
                                break;
                            }
                        }
                        // Runs after a timeout too, but then dataFieldNum is 0 and nothing uses
                        // senderState until startSendingDataToSystem sets it back to 1.
                        waitForACK = false;
                        senderState = 2;
                        // Only the checksum's ACK ends the upload. The link stays connected
                        // (connectionStatus is not changed) and the port stays open.
                        if (dataFieldNum == 15 && connectionByte==97)
                        {
                            changeButton12Enable(true);
                            MainWindow.closeBlock = false;
                            UpdateMainWindowStatus(rm.GetString("CONNECTED", MainWindow.ci));
                            UpdateMainWindowProgressBar(0);
                            TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_6", MainWindow.ci), rm.GetString("SUCCESS", MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);    
                            // Puts back the handler that startSendingDataToSystem removed, so
                            // handshake-style byte reads work again.
                            rs232.DataReceived += new SerialDataReceivedEventHandler(incomingData);                               
                            connectionByte = 0;
                            sendingData = false;
                        }                        
                    }

                    // Header is byte 10 and then the payload length. For "12345" it is 10,5 and
                    // then five ASCII bytes. An empty text gets length 11 and eleven zero bytes
                    // instead. The cast keeps only the low 8 bits, so a 300-byte text would
                    // announce 44.
                    if (dataFieldNum == 1) //WYSYLAMY NR CENTRUM - CZĘŚĆ 1
                    {

                        if (senderState == 1)
                        {
                            // wait_1 (50 ms) of pause before each header of blocks 1 to 10. Blocks
                            // 11 to 14 wait 500 ms instead.
                            Thread.Sleep(wait_1);
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            byte[] temp = encoding.GetBytes(MainWindow.Config.nr_centrum);
                            byte[] bufor = new byte[2];

                            bufor[0] = 10;
                            if (temp.Length == 0)
                            {
                                bufor[1] = 11; //w przypadku gdy pole formularza puste wysylany jest jeden znak doadtkowy
                                rs232.Write(bufor, 0, 2);
                            }
                            else
                            {
                                bufor[1] = (byte)temp.Length; //jesli nie jest puste to bierzemy jego dlugosc
                                rs232.Write(bufor, 0, 2);
                            }
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            // The checksum is updated before the bytes go out. An empty text adds
                            // nothing, and neither do the eleven zero bytes sent for it.
                            updateCRC(encoding.GetBytes(MainWindow.Config.nr_centrum));
                            if (MainWindow.Config.nr_centrum != "")
                            {
                                // Write(string) uses the port's Encoding, which is ASCII unless
                                // set otherwise, the same as the bytes just summed.
                                rs232.Write(MainWindow.Config.nr_centrum); //wysylamy pole tekstowe
                            }
                            else
                            {
                                byte[] bufor = new byte[11];
                                rs232.Write(bufor, 0, 11); //wysylamy za pomoca tablicy tej samej wielkosci co pole tablicowe
                            }
                            // Moving to the next block with senderState 1 makes the block below
                            // send its header within this same pass.
                            senderState  = 1;
                            dataFieldNum++;
                            // Upload progress goes 5, 10, 15, 20, 30, 40, 50, 55, 80, 90, 100 over
                            // the blocks. Blocks 3 and 5 leave the bar as it is.
                            UpdateMainWindowProgressBar(5);
                        }
                    }

                    // Block 2 carries nr_1 with the same header rule as block 1, including the
                    // 11-zero-byte form for an empty text.
                    if (dataFieldNum == 2)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(wait_1);
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            byte[] temp = encoding.GetBytes(MainWindow.Config.nr_1);
                            byte[] bufor = new byte[2];

                            bufor[0] = 10;
                            if (temp.Length == 0)
                            {
                                bufor[1] = 11; //w przypadku gdy pole formularza puste wysylany jest jeden znak doadtkowy
                                rs232.Write(bufor, 0, 2);
                            }
                            else
                            {
                                bufor[1] = (byte)temp.Length; //jesli nie jest puste to bierzemy jego dlugosc
                                rs232.Write(bufor, 0, 2);
                            }
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            updateCRC(encoding.GetBytes(MainWindow.Config.nr_1));
                            if (MainWindow.Config.nr_1 != "")
                            {
                                rs232.Write(MainWindow.Config.nr_1); //wysylamy pole tekstowe
                            }
                            else
                            {
                                byte[] bufor = new byte[11];
                                rs232.Write(bufor, 0, 11); //wysylamy za pomoca tablicy tej samej wielkosci co pole tablicowe
                            }
                            senderState = 1;
                            dataFieldNum++;
                            UpdateMainWindowProgressBar(10);
                        }
                    }

                    // Block 3 carries nr_2 the same way, and does not move the progress bar.
                    if (dataFieldNum == 3)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(wait_1);
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            byte[] temp = encoding.GetBytes(MainWindow.Config.nr_2);
                            byte[] bufor = new byte[2];

                            bufor[0] = 10;
                            if (temp.Length == 0)
                            {
                                bufor[1] = 11; //w przypadku gdy pole formularza puste wysylany jest jeden znak doadtkowy
                                rs232.Write(bufor, 0, 2);
                            }
                            else
                            {
                                bufor[1] = (byte)temp.Length; //jesli nie jest puste to bierzemy jego dlugosc
                                rs232.Write(bufor, 0, 2);
                            }
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            updateCRC(encoding.GetBytes(MainWindow.Config.nr_2));
                            if (MainWindow.Config.nr_2 != "")
                            {
                                rs232.Write(MainWindow.Config.nr_2); //wysylamy pole tekstowe
                            }
                            else
                            {
                                byte[] bufor = new byte[11];
                                rs232.Write(bufor, 0, 11); //wysylamy za pomoca tablicy tej samej wielkosci co pole tablicowe
                            }
                            senderState = 1;
                            dataFieldNum++;
                        }
                    }

                    // Block 4 carries nr_3 the same way.
                    if (dataFieldNum == 4)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(wait_1);
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            byte[] temp = encoding.GetBytes(MainWindow.Config.nr_3);
                            byte[] bufor = new byte[2];

                            bufor[0] = 10;
                            if (temp.Length == 0)
                            {
                                bufor[1] = 11; //w przypadku gdy pole formularza puste wysylany jest jeden znak doadtkowy
                                rs232.Write(bufor, 0, 2);
                            }
                            else
                            {
                                bufor[1] = (byte)temp.Length; //jesli nie jest puste to bierzemy jego dlugosc
                                rs232.Write(bufor, 0, 2);
                            }
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            updateCRC(encoding.GetBytes(MainWindow.Config.nr_3));
                            if (MainWindow.Config.nr_3 != "")
                            {
                                rs232.Write(MainWindow.Config.nr_3); //wysylamy pole tekstowe
                            }
                            else
                            {
                                byte[] bufor = new byte[11];
                                rs232.Write(bufor, 0, 11); //wysylamy za pomoca tablicy tej samej wielkosci co pole tablicowe
                            }
                            senderState = 1;
                            dataFieldNum++;
                            UpdateMainWindowProgressBar(15);
                        }
                    }

                    // Block 5 carries nr_4 the same way, and does not move the progress bar.
                    if (dataFieldNum == 5)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(wait_1);
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            byte[] temp = encoding.GetBytes(MainWindow.Config.nr_4);
                            byte[] bufor = new byte[2];

                            bufor[0] = 10;
                            if (temp.Length == 0)
                            {
                                bufor[1] = 11; //w przypadku gdy pole formularza puste wysylany jest jeden znak doadtkowy
                                rs232.Write(bufor, 0, 2);
                            }
                            else
                            {
                                bufor[1] = (byte)temp.Length; //jesli nie jest puste to bierzemy jego dlugosc
                                rs232.Write(bufor, 0, 2);
                            }
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            updateCRC(encoding.GetBytes(MainWindow.Config.nr_4));
                            if (MainWindow.Config.nr_4 != "")
                            {
                                rs232.Write(MainWindow.Config.nr_4); //wysylamy pole tekstowe
                            }
                            else
                            {
                                byte[] bufor = new byte[11];
                                rs232.Write(bufor, 0, 11); //wysylamy za pomoca tablicy tej samej wielkosci co pole tablicowe
                            }
                            senderState = 1;
                            dataFieldNum++;
                        }
                    }

                    // Block 6 carries nr_BadanieStanuKonta the same way. It is the last text
                    // block.
                    if (dataFieldNum == 6)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(wait_1);
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            byte[] temp = encoding.GetBytes(MainWindow.Config.nr_BadanieStanuKonta);
                            byte[] bufor = new byte[2];

                            bufor[0] = 10;
                            if (temp.Length == 0)
                            {
                                bufor[1] = 11; //w przypadku gdy pole formularza puste wysylany jest jeden znak doadtkowy
                                rs232.Write(bufor, 0, 2);
                            }
                            else
                            {
                                bufor[1] = (byte)temp.Length; //jesli nie jest puste to bierzemy jego dlugosc
                                rs232.Write(bufor, 0, 2);
                            }
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            ASCIIEncoding encoding = new ASCIIEncoding();
                            updateCRC(encoding.GetBytes(MainWindow.Config.nr_BadanieStanuKonta));
                            if (MainWindow.Config.nr_BadanieStanuKonta != "")
                            {
                                rs232.Write(MainWindow.Config.nr_BadanieStanuKonta); //wysylamy pole tekstowe
                            }
                            else
                            {
                                byte[] bufor = new byte[11];
                                rs232.Write(bufor, 0, 11); //wysylamy za pomoca tablicy tej samej wielkosci co pole tablicowe
                            }
                            senderState = 1;
                            dataFieldNum++;
                            UpdateMainWindowProgressBar(20);
                        }
                    }

                    // Block 7 has a fixed length of 4: the first four bytes of maski_do_wyslania.
                    // The checksum adds every byte of that array, so it matches what is sent only
                    // if the array holds exactly 4.
                    if (dataFieldNum == 7)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(wait_1);
                            byte[] bufor = new byte[2];
                            bufor[0] = 10;
                            bufor[1] = 4;
                            rs232.Write(bufor, 0, 2);
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            updateCRC(MainWindow.Config.maski_do_wyslania);
                            rs232.Write(MainWindow.Config.maski_do_wyslania, 0, 4);
                            senderState = 1;
                            dataFieldNum++;
                            UpdateMainWindowProgressBar(30);
                        }
                    }

                    // Block 8 has a fixed length of 8: four ushort limits, each sent high byte
                    // first. Example: 1000 becomes 3, 232 and 0x1234 becomes 0x12, 0x34. The
                    // checksum covers these eight bytes.
                    if (dataFieldNum == 8)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(wait_1);
                            byte[] bufor = new byte[2];
                            bufor[0] = 10;
                            bufor[1] = 8;
                            rs232.Write(bufor, 0, 2);
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                           
                            ushort[] bufor_2 = MainWindow.Config.limits_do_wyslania;
                            byte[] bufor = new byte[8];
                            bufor[0] = (byte)(bufor_2[0]>>8);
                            bufor[1] = (byte)(bufor_2[0]);
                            bufor[2] = (byte)(bufor_2[1] >> 8);
                            bufor[3] = (byte)(bufor_2[1]);
                            bufor[4] = (byte)(bufor_2[2] >> 8);
                            bufor[5] = (byte)(bufor_2[2]);
                            bufor[6] = (byte)(bufor_2[3] >> 8);
                            bufor[7] = (byte)(bufor_2[3]);
                            updateCRC(bufor);
                            rs232.Write(bufor, 0, 8);
                            senderState = 1;
                            dataFieldNum++;
                            UpdateMainWindowProgressBar(40);
                        }
                    }

                    // Block 9 has a fixed length of 2: the first two configuration bytes. The
                    // checksum again adds the whole array.
                    if (dataFieldNum == 9)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(wait_1);
                            byte[] bufor = new byte[2];
                            bufor[0] = 10;
                            bufor[1] = 2;
                            rs232.Write(bufor, 0, 2);
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            updateCRC(MainWindow.Config.bajty_configu_do_wyslania);
                            rs232.Write(MainWindow.Config.bajty_configu_do_wyslania, 0, 2);
                            senderState = 1;
                            dataFieldNum++;
                            UpdateMainWindowProgressBar(50);
                        }
                    }

                    // Block 10 has a fixed length of 1. The first entry of jezyk_do_wyslania is
                    // used as an index into languageMappingArray, and the mapped value is what
                    // gets sent and summed.
                    if (dataFieldNum == 10)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(wait_1);
                            byte[] bufor = new byte[2];
                            bufor[0] = 10;
                            bufor[1] = 1;
                            rs232.Write(bufor, 0, 2);
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            byte[] bufor = new byte[1];
                            bufor[0] = (byte)MainWindow.myAppOptions.languageMappingArray[MainWindow.Config.jezyk_do_wyslania[0]];
                            updateCRC(bufor);
                            rs232.Write(bufor, 0, 1);
                            senderState = 1;
                            dataFieldNum++;
                            UpdateMainWindowProgressBar(55);
                        }
                    }

                    // Blocks 11 to 13 send a header whose length byte is 255 while 512 bytes
                    // follow, and each waits 500 ms before that header. Each block carries one
                    // 512-byte page.
                    if (dataFieldNum == 11)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(500);
                            byte[] bufor = new byte[2];
                            bufor[0] = 10;
                            bufor[1] = 255;
                            rs232.Write(bufor, 0, 2);
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            // The checksum adds all of page0, and the write sends its first 512
                            // bytes.
                            updateCRC(MainWindow.Config.page0);
                            rs232.Write(MainWindow.Config.page0, 0, 512);
                            senderState = 1;
                            dataFieldNum++;
                            UpdateMainWindowProgressBar(80);
                        }
                    }


                    if (dataFieldNum == 12)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(500);
                            byte[] bufor = new byte[2];
                            bufor[0] = 10;
                            bufor[1] = 255;
                            rs232.Write(bufor, 0, 2);
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            updateCRC(MainWindow.Config.page1);
                            rs232.Write(MainWindow.Config.page1, 0, 512);
                            senderState = 1;
                            dataFieldNum++;
                            UpdateMainWindowProgressBar(90);
                        }
                    }

                    // Last page. The progress bar reaches 100 here, before the checksum block.
                    if (dataFieldNum == 13)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(500);
                            byte[] bufor = new byte[2];
                            bufor[0] = 10;
                            bufor[1] = 255;
                            rs232.Write(bufor, 0, 2);
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            updateCRC(MainWindow.Config.page2);
                            rs232.Write(MainWindow.Config.page2, 0, 512);
                            senderState = 1;
                            dataFieldNum++;
                            UpdateMainWindowProgressBar(100);
                        }
                    }

                    // Block 14 announces one byte and then sends HomeCRC. The checksum is not
                    // added to itself. waitForACK is set right away, so the next pass waits for
                    // the final 97 with dataFieldNum at 15.
                    if (dataFieldNum == 14)
                    {
                        if (senderState == 1)
                        {
                            Thread.Sleep(500);
                            byte[] bufor = new byte[2];
                            bufor[0] = 10;
                            bufor[1] = 1;
                            rs232.Write(bufor, 0, 2);
                            waitForACK = true;
                        }

                        if (senderState == 2)
                        {
                            rs232.Write(HomeCRC, 0, 1);
                            senderState = 1;
                            dataFieldNum++;
                            waitForACK = true;
                        }
                    }

                    
                    
                }

                // incomingData copies data in chunks of 281 bytes, and 1686 is six such chunks.
                // Example: after three chunks the bar shows 843*100/1686 = 50.
                if (receivingData == true)
                {
                    receivingDataTimeOut++;
                    // The counter value 50000 is set back to 1 before the progress is worked out.
                    if (receivingDataCounter == 50000)
                    {
                        receivingDataCounter = 1;
                    }

                    UpdateMainWindowProgressBar(receivingDataCounter * 100 / 1686);
                    // Above 120 passes (about 12 seconds) with fewer than 1686 bytes, the receive
                    // fails and the port is closed. Since this test comes first, a complete buffer
                    // is never counted as a timeout.
                    if (receivingDataTimeOut > 120 && receivingDataCounter < 1686)
                    {
                        changeButton12Enable(true);
                        MainWindow.closeBlock = false;
                        TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_7", MainWindow.ci), rm.GetString("ERROR", MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        UpdateProgressBar(0);
                        waitForConnection = false;
                        UpdateMainWindowStatus(rm.GetString("DISCONNECTED", MainWindow.ci));
                        UpdateMainWindowProgressBar(0);
                        sendingData = false;
                        receivingData = false;
                        recString = "";
                        dataFieldNum = 0;
                        connectionStatus = 0;
                        rs232.Close();
                    }
                    if (receivingDataCounter >= 1686)
                    {
                        // The received bytes are in Config.receive_buffer, filled by incomingData.
                        // The receive flag is cleared right after, so the data is handed over
                        // once.
                        MainWindow.Config.parseDataToForm(recString);
                        receivingData = false;
                        recString = "";
                        MainWindow.closeBlock = false;                        
                        changeButton12Enable(true);
                        UpdateMainWindowStatus(rm.GetString("CONNECTED", MainWindow.ci));
                        UpdateMainWindowProgressBar(0);
                        TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_8", MainWindow.ci), rm.GetString("SUCCESS", MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Adds each byte to HomeCRC[0] with 8-bit wraparound: 250 + 10 gives 4. An empty array
        /// leaves it unchanged. startSendingDataToSystem resets it to 0, so one upload's sum never
        /// carries into the next.
        /// </summary>
        public void updateCRC(byte[] data)
        {
            foreach (byte b in data)
            {
                HomeCRC[0] = (byte)(HomeCRC[0] + b);
            }
        }


        /// <summary>
        /// Only clears the flag and does not wait. The loop notices it at the top of the next pass.
        /// </summary>
        public void stopThread()
        {
            threadCond = false;
        }

        /// <summary>
        /// Sends the digit for nr 1 to 9 as one character. Any other nr sends nothing. Without a
        /// connection it only shows a warning.
        /// </summary>
        public void startPilotProg(int nr)
        {
            if (connectionStatus == 1)
            {
                if (nr == 1)
                {
                    rs232.Write("1");
                }
                if (nr == 2)
                {
                    rs232.Write("2");
                }
                if (nr == 3)
                {
                    rs232.Write("3");
                }
                if (nr == 4)
                {
                    rs232.Write("4");
                }
                if (nr == 5)
                {
                    rs232.Write("5");
                }
                if (nr == 6)
                {
                    rs232.Write("6");
                }
                if (nr == 7)
                {
                    rs232.Write("7");
                }
                if (nr == 8)
                {
                    rs232.Write("8");
                }
                if (nr == 9)
                {
                    rs232.Write("9");
                }
            }
            else
            {
                TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_9", MainWindow.ci), rm.GetString("WARNING", MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Switches MainWindow's TopMost, calling itself again through Invoke when called off the
        /// window's thread.
        /// </summary>
        private void alwaysOnTop(bool val)
        {
            if (MainWindow.InvokeRequired == true)
            {
                AlwaysOnTopDelegate d = new AlwaysOnTopDelegate(alwaysOnTop);
                MainWindow.Invoke(d, new object[] { val });
            }
            else
            {
                MainWindow.TopMost = val;
            }
        }

        /// <summary>
        /// The worker calls this on every pass. It returns quietly while MainWindow is being
        /// disposed and swallows Invoke errors, so the loop keeps running while the window closes.
        /// true sets red, false sets black text and a transparent button.
        /// </summary>
        private void changeBlink(bool val)
        {
            if (MainWindow.toolStrip1.InvokeRequired == true)
            {
                ButtonBlinkDelegate d = new ButtonBlinkDelegate(changeBlink);
                if (MainWindow.Disposing == true) { return; }
                if (MainWindow.IsDisposed == true) { return; }
                try
                {
                    MainWindow.Invoke(d, new object[] { val });
                }
                catch (Exception e)
                {

                }
            }
            else
            {
                if (val == true)
                {
                    MainWindow.polaczZUklademToolStripMenuItem.ForeColor = Color.Red;
                    MainWindow.toolStripButton1.BackColor = Color.Red;
                }
                else
                {
                    MainWindow.polaczZUklademToolStripMenuItem.ForeColor = Color.Black;
                    MainWindow.toolStripButton1.BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>
        /// The same value goes to button12 and button18 of the main window and button1 of the COM
        /// window, so COMWindow must be set before this is called.
        /// </summary>
        private void changeButton12Enable(bool val)
        {
            if (MainWindow.button12.InvokeRequired == true)
            {
                ButtonEnableDelegate d = new ButtonEnableDelegate(changeButton12Enable);
                MainWindow.Invoke(d, new object[] { val });
            }
            else
            {
                MainWindow.button12.Enabled = val;
                MainWindow.button18.Enabled = val;
                COMWindow.button1.Enabled = val;
            }
        }


        /// <summary>
        /// Does nothing while the COM window is not open (Form2Open false). The handshake passes
        /// values 0 to 99, and 0 clears the bar.
        /// </summary>
        private void UpdateProgressBar(int value)
        {
            if (MainWindow.Form2Open == false)
            {
                return;
            }
                if (COMWindow.progressBar1.InvokeRequired == true) //JESLI WYMAGANE DELEGOWANIE URUCHAMIAMY WATEK GŁÓWNY I URUCHAMIAMY METODĘ NA WATKU GŁÓWNYM
                {
                    //USTAWIAMY DELEGATA JAKO WSKADZNIK NA NASZĄ METODĘ
                    IntParameterDelegate d = new IntParameterDelegate(UpdateProgressBar);
                    //URUCHAMIAMY W WATKU PRZY UŻYCIU DELEGATA
                    COMWindow.Invoke(d, new object[] { value });
                }
                else
                {
                    this.COMWindow.toolStripProgressBar1.Value = value;
                }
            
        }

        /// <summary>
        /// Main window progress bar, used by uploads (5 to 100) and receives (share of 1686 bytes).
        /// </summary>
        private void UpdateMainWindowProgressBar(int value)
        {
            if (MainWindow.statusStrip1.InvokeRequired == true) //JESLI WYMAGANE DELEGOWANIE URUCHAMIAMY WATEK GŁÓWNY I URUCHAMIAMY METODĘ NA WATKU GŁÓWNYM
            {
                //USTAWIAMY DELEGATA JAKO WSKADZNIK NA NASZĄ METODĘ
                IntParameterDelegate d = new IntParameterDelegate(UpdateMainWindowProgressBar);
                //URUCHAMIAMY W WATKU PRZY UŻYCIU DELEGATA
                MainWindow.Invoke(d, new object[] { value });
            }
            else
            {
                MainWindow.toolStripProgressBar1.Value = value;
            }
        }

        /// <summary>
        /// Does nothing while the COM window is not open. The label turns red when the text's first
        /// character is 'N' and green otherwise, so an empty text would make val[0] throw.
        /// </summary>
        private void UpdateCOMWindowStatus(string val)
        {
            if (MainWindow.Form2Open == false)
            {
                return;
            }
            if (COMWindow.InvokeRequired == true) //JESLI WYMAGANE DELEGOWANIE URUCHAMIAMY WATEK GŁÓWNY I URUCHAMIAMY METODĘ NA WATKU GŁÓWNYM
            {
                //USTAWIAMY DELEGATA JAKO WSKADZNIK NA NASZĄ METODĘ
                StringParameterDelegate d = new StringParameterDelegate(UpdateCOMWindowStatus);
                //URUCHAMIAMY W WATKU PRZY UŻYCIU DELEGATA
                COMWindow.Invoke(d, new object[] { val });
            }
            else
            {
                COMWindow.toolStripStatusLabel2.Text = val;
                if (val[0] == 'N')
                {
                    COMWindow.toolStripStatusLabel2.ForeColor = Color.Red;
                }
                else
                {
                    COMWindow.toolStripStatusLabel2.ForeColor = Color.Green;
                }
            }

        }

        /// <summary>
        /// Same colour rule as UpdateCOMWindowStatus, but applied to the main window's label, with
        /// no open-window check.
        /// </summary>
        private void UpdateMainWindowStatus(string val)
        {

            if (MainWindow.InvokeRequired == true) //JESLI WYMAGANE DELEGOWANIE URUCHAMIAMY WATEK GŁÓWNY I URUCHAMIAMY METODĘ NA WATKU GŁÓWNYM
            {
                StringParameterDelegate d = new StringParameterDelegate(UpdateMainWindowStatus);
                MainWindow.Invoke(d, new object[] { val });
            }
            else
            {
                MainWindow.toolStripStatusLabel2.Text = val;
                if (val[0] == 'N')
                {
                    MainWindow.toolStripStatusLabel2.ForeColor = Color.Red;
                }
                else
                {
                    MainWindow.toolStripStatusLabel2.ForeColor = Color.Green;
                }
            }
        }

        /// <summary>
        /// Checks InvokeRequired on COMWindow but marshals the call through MainWindow.Invoke.
        /// </summary>
        private void CloseCOMWindow()
        {                              
         if (COMWindow.InvokeRequired == true)
            {
                //USTAWIAMY DELEGATA JAKO WSKADZNIK NA NASZĄ METODĘ
                NoParamDelegate d = new NoParamDelegate(CloseCOMWindow);
                //URUCHAMIAMY W WATKU PRZY UŻYCIU DELEGATA
                MainWindow.Invoke(d, new object[] { });
            }
            else
            {
                COMWindow.Close();
            }
        }

        /// <summary>
        /// Needs openPort and setCOMWindowHandler first. It blocks closing both windows and
        /// disables the buttons until run's handshake branch succeeds or times out, and zeroing
        /// both counters restarts their timeouts.
        /// </summary>
        public void waitNowForConnection()
        {
            changeButton12Enable(false);
            MainWindow.closeBlock = true;
            COMWindow.COMcloseBlock = true;
            waitForConnection = true;
            waitForConnectionCounter = 0;
            connectionACKTimeOut = 0;
        }


        /// <summary>
        /// 19200 baud, 8 data bits, no parity, one stop bit, RTS on, DTR off, and a 300 ms write
        /// timeout. The handler is attached after Open, and each call creates a new SerialPort
        /// object.
        /// </summary>
        public void openPort(String PortName)
        {
            rs232 = new SerialPort(PortName, 19200, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
            rs232.RtsEnable = true;
            rs232.DtrEnable = false;
            rs232.WriteTimeout = 300;
            rs232.ReadBufferSize = 4096;
            rs232.Open();
            rs232.DataReceived += new SerialDataReceivedEventHandler(incomingData);
        }

        /// <summary>
        /// Disconnects only when connected with no transfer running: it sends byte 255, clears the
        /// state and closes the port. Otherwise it shows a warning. Any exception shows an error
        /// and runs rs232CleanUpAll.
        /// </summary>
        public void breakConnectionWithSystem()
        {
            try
            {
                if (connectionStatus == 1 && sendingData == false && receivingData == false)
                {
                    byte[] bufor = new byte[1];
                    bufor[0] = 255;
                    rs232.Write(bufor, 0, 1);
                    dataFieldNum = 0;
                    connectionStatus = 0;
                    UpdateMainWindowStatus(rm.GetString("DISCONNECTED" ,MainWindow.ci));
                    TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_10" ,MainWindow.ci), rm.GetString("SUCCESS" ,MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    closePort();
                }
                else
                {
                    TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_11" ,MainWindow.ci), rm.GetString("WARNING" ,MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception e)
            {
                TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_12" ,MainWindow.ci), rm.GetString("ERROR" ,MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                rs232CleanUpAll();
            }
        }

        /// <summary>
        /// Safe to call before openPort or after the port is already closed.
        /// </summary>
        public void closePort()
        {
            if (rs232 != null && rs232.IsOpen == true)
            {
                rs232.Close();
            }
        }

        public void sendData(String data)
        {
            rs232.Write(data);
        }

        /// <summary>
        /// Takes the first 2048 chars, encodes them as UTF-16 and converts them to ASCII, where any
        /// non-ASCII char becomes '?'. An array shorter than 2048 makes GetBytes throw.
        /// </summary>
        public void sendData(char[] data)
        {
            Encoding uni = Encoding.Unicode;
            Encoding asc = Encoding.ASCII;
            byte[] data_f1 = uni.GetBytes(data, 0, 2048);
            byte[] data_f2 = Encoding.Convert(uni, asc, data_f1);
            sendData(data_f2);
        }

        /// <summary>
        /// Always writes exactly 2048 bytes, so a shorter array makes Write throw.
        /// </summary>
        public void sendData(byte[] data)
        {
            rs232.Write(data, 0, 2048);
        }

        /// <summary>
        /// Needs connectionStatus 1. It starts the upload at block 1 in header state with a zero
        /// checksum. run then sends the first header on its next pass.
        /// </summary>
        public void startSendingDataToSystem()
        {
            MainWindow.closeBlock = true;
            if (connectionStatus == 1) //SPRAWDZAMY CZY URZADZENIE JEST POLACZONE
            {
                changeButton12Enable(false);
                waitForConnection = false; 
                sendingData = true; //USTAWIAMY FLAGE WSKAZUJĄCĄ ŻE CHCEMY WYSŁAC DANE
                dataFieldNum = 1;
                senderState = 1;
                HomeCRC[0] = 0;
                // A new delegate for the same method and instance compares equal to the one added
                // in openPort, so this removes that subscription. The ACK loop in run then reads
                // the replies itself with ReadByte.
                rs232.DataReceived -= new SerialDataReceivedEventHandler(incomingData);   
                UpdateMainWindowStatus(rm.GetString("THREAD_MESSAGE_13",MainWindow.ci));
                rs232.Write("z"); //PODAJEMY WYSSANIE DANYCH NA UKLAD                
            }
            else
            {
                TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_14" ,MainWindow.ci), rm.GetString("WARNING" ,MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                MainWindow.closeBlock = false;
            }
        }

        
        /// <summary>
        /// run calls this right after the handshake, and a window may call it too. It sleeps 500
        /// ms, drops whatever is already in the input buffer, and zeroes 6000 entries of the
        /// receive buffer before asking for data with "o".
        /// </summary>
        public void startReceivingData()
        {
            MainWindow.closeBlock = true;
            if (connectionStatus == 1)
            {
                changeButton12Enable(false);
                Thread.Sleep(500);
                rs232.ReadExisting();
                receivingDataCounter = 0;
                for (int i = 0; i < 6000; i++)
                {
                    MainWindow.Config.receive_buffer[i] = 0;                
                }
                // The flags are set after the request byte is written. Bytes that arrive before
                // receivingData becomes true are not copied by incomingData.
                rs232.Write("o");
                receivingDataCounter = 0;
                receivingData = true;
                waitForConnection = false;
                waitForConnectionACK = false;
                sendingData = false;
                UpdateMainWindowStatus(rm.GetString("THREAD_MESSAGE_15",MainWindow.ci));
                receivingDataTimeOut = 0;
            }
            else
            {
                TopMostMessageBox.Show(rm.GetString("THREAD_MESSAGE_16", MainWindow.ci), rm.GetString("WARNING", MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                MainWindow.closeBlock = false;
            }
        }

       public void sendConfigDataToSystem(ConfDataStorage data, int nrpola)
        {            
        }

       /// <summary>
       /// Resets handshake, transfer and checksum state, zeroes the receive buffer and closes the
       /// port. connectionStatus and dataFieldNum are left as they are.
       /// </summary>
       public void rs232CleanUpAll()
       {
           waitForConnectionCounter = 0;
           waitForConnection = false;
           connectionByte = 0;
           sendingData = false;
           receivingData = false;
           waitForACK = false;
           waitForConnectionACK = false;
           waitForConnectionCounter = 0;
           waitForConnection = false;
           HomeCRC[0] = 0;
           UpdateMainWindowStatus(rm.GetString("DISCONNECTED" ,MainWindow.ci));
           receivingDataCounter = 0;
           for (int i = 0; i < 6000; i++)
           {
               MainWindow.Config.receive_buffer[i] = 0;
           }
           rs232.Close();
       }

        /// <summary>
        /// Runs on the SerialPort's event thread. In receive mode it copies only when at least 281
        /// bytes are waiting, so a smaller remainder stays buffered for a later event. In handshake
        /// or send mode it reads one byte per event into connectionByte.
        /// </summary>
        private void incomingData(object sender, SerialDataReceivedEventArgs e)
        {

            if (receivingData == true)
            {
                // Example: with 300 bytes waiting, 281 are copied at offset receivingDataCounter
                // and 19 stay in the port buffer.
                if(rs232.BytesToRead>=281)
                    {
                        rs232.Read(MainWindow.Config.receive_buffer, receivingDataCounter, 281);
                        receivingDataCounter += 281;
                    }  
            }

            if (waitForConnection == true || waitForConnectionACK == true)
            {
                connectionByte = (byte)rs232.ReadByte();
                addTestToRichBox(System.Convert.ToString(connectionByte));
                addTestToRichBox("\n");
            }
            if (sendingData == true)
            {
                connectionByte = (byte)rs232.ReadByte();
                addTestToRichBox(System.Convert.ToString(connectionByte));
                addTestToRichBox("\n");
            }
        }

        /// <summary>
        /// Returns the same value as the public field, 1 only after a successful handshake.
        /// </summary>
        public byte getConnectionStatus()
        {
            return connectionStatus;
        }

        private void addTestToRichBox(string data)
        {
        }

        /// <summary>
        /// These delegate types match the UI helper methods, so each helper can pass itself to
        /// Invoke when called from the worker or port thread.
        /// </summary>
        private delegate void ButtonBlinkDelegate(bool val);
        private delegate void AlwaysOnTopDelegate(bool val);
        private delegate void ButtonEnableDelegate(bool val);
        private delegate void SetTextCallback(string text);
        private delegate void IntParameterDelegate(int value);
        private delegate void StringParameterDelegate(String value);
        private delegate void NoParamDelegate();
    }
}
