// Stand-in for the third-party Org.Mentalis.SecurityServices.Cryptography.ARCFourManaged (not served by any
// registry). The RC4 work is handed to BouncyCastle's RC4Engine; the IV is one byte and is not used by RC4.
using System;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace Org.Mentalis.SecurityServices.Cryptography
{
    public class ARCFourManaged : SymmetricAlgorithm
    {
        public ARCFourManaged()
        {
            LegalKeySizesValue = new KeySizes[] { new KeySizes(8, 2048, 8) };
            LegalBlockSizesValue = new KeySizes[] { new KeySizes(8, 8, 0) };
            BlockSizeValue = 8;
            KeySizeValue = 128;
        }

        public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
        {
            return new Transform(rgbKey);
        }

        public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
        {
            return new Transform(rgbKey);
        }

        public override void GenerateKey()
        {
            KeyValue = new byte[KeySizeValue / 8];
            RandomNumberGenerator.Create().GetBytes(KeyValue);
        }

        public override void GenerateIV()
        {
            IVValue = new byte[1];
            RandomNumberGenerator.Create().GetBytes(IVValue);
        }

        class Transform : ICryptoTransform
        {
            readonly RC4Engine engine = new RC4Engine();

            public Transform(byte[] key)
            {
                engine.Init(true, new KeyParameter(key));
            }

            public int InputBlockSize { get { return 1; } }
            public int OutputBlockSize { get { return 1; } }
            public bool CanTransformMultipleBlocks { get { return true; } }
            public bool CanReuseTransform { get { return false; } }

            public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
            {
                engine.ProcessBytes(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
                return inputCount;
            }

            public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
            {
                byte[] output = new byte[inputCount];
                engine.ProcessBytes(inputBuffer, inputOffset, inputCount, output, 0);
                return output;
            }

            public void Dispose() { }
        }
    }
}
