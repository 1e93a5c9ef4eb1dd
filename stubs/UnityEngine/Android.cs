// Stand-in for the Unity engine's Android bridge (AndroidJavaClass / AndroidJavaObject) and the phone's
// activity behind it: each call is printed and answered on the next frame, by name, as the platform's
// UnitySendMessage does.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        // Only a test sets it; then "Recharge" answers paid.
        public static bool PaidForTest;

        internal readonly string m_Name;

        internal AndroidJavaObject(string name)
        {
            m_Name = name;
        }

        public T GetStatic<T>(string fieldName)
        {
            // Any field name gives a new object named after that field, whatever T is; Unity reads
            // the Java static field.
            return (T)(object)new AndroidJavaObject(fieldName);
        }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("[android] Call " + methodName + (args.Length > 0 ? " " + string.Join(" ", args) : ""));
            // Nothing runs on the Java side: the call is logged and a canned reply for a few
            // method names is queued for the next frame, while Unity invokes the Java method
            // before Call returns.
            Engine.QueueAndroid(() => Answer(methodName, args));
        }

        static void Answer(string methodName, object[] args)
        {
            string account = Engine.SignInAccount;
            switch (methodName)
            {
                case "CheckWiFiState":
                    Engine.SendToReceiver("CheckWifiResult", "True");
                    break;
                case "doOnLoginXiaoMi":
                    Engine.SendToReceiver("getXiaoMiSDKMessage", "0|" + account + "||session-" + account);
                    break;
                case "Recharge":
                    Engine.SendToReceiver("getXiaoMiPayMessage", PaidForTest ? "0," + args[0] : "1,0");
                    break;
                case "TakePhoto":
                    string name = args[1].ToString();
                    File.WriteAllBytes(Path.Combine(Application.persistentDataPath, name + ".png"), BlankPng(64, 64));
                    Engine.SendToReceiver("messgae", name);
                    break;
                default:
                    Debug.Log("[android] no answer for " + methodName);
                    break;
            }
        }

        // A white RGB picture.
        static byte[] BlankPng(int width, int height)
        {
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
            {
                byte[] row = new byte[1 + width * 3];
                for (int i = 1; i < row.Length; i++) row[i] = 0xFF;
                for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
            }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            byte[] header = new byte[13];
            WriteInt(header, 0, width);
            WriteInt(header, 4, height);
            header[8] = 8;
            header[9] = 2;
            WriteChunk(png, "IHDR", header);
            WriteChunk(png, "IDAT", raw.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void WriteChunk(Stream s, string type, byte[] data)
        {
            byte[] chunk = new byte[12 + data.Length];
            WriteInt(chunk, 0, data.Length);
            for (int i = 0; i < 4; i++) chunk[4 + i] = (byte)type[i];
            Array.Copy(data, 0, chunk, 8, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= chunk[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            WriteInt(chunk, 8 + data.Length, (int)~crc);
            s.Write(chunk, 0, chunk.Length);
        }

        static void WriteInt(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24);
            b[at + 1] = (byte)(v >> 16);
            b[at + 2] = (byte)(v >> 8);
            b[at + 3] = (byte)v;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
