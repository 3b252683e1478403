// Stand-in for YYProject.XXHash.XXHash64, a library class that no registry serves: XXHash64 as a
// HashAlgorithm, the work handed to XxHash64 of the System.IO.Hashing package.
using System;
using System.Security.Cryptography;

namespace YYProject.XXHash
{
    public class XXHash64 : HashAlgorithm
    {
        private readonly System.IO.Hashing.XxHash64 Hasher = new System.IO.Hashing.XxHash64();

        public XXHash64()
        {
            HashSizeValue = 64;
        }

        public override void Initialize()
        {
            Hasher.Reset();
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            Hasher.Append(new ReadOnlySpan<byte>(array, ibStart, cbSize));
        }

        protected override byte[] HashFinal()
        {
            return Hasher.GetCurrentHash();
        }
    }
}
