/*
 * Supplies a fixed set of 32-character string constants as static accessors on the settings edit
 * form, in a separate part of the partial class. Each accessor takes no input, reads no form state
 * and returns one literal. Callers can therefore use them without a form instance and in any
 * order. No accessor calls another. The Sunny.UI import provides the UIEditForm base type named
 * here.
 */
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmMelvaVexSetting : UIEditForm
    {
        /// <summary>
        /// Static and free of side effects. C# interns string literals, so every call returns the
        /// same string instance.
        /// </summary>
        public static string xfeefcbbbec9e47af0a7d9c57c9ec5c1()
        {
            return "x7188921e8x6xe2179938bc3fxa0cdad";
        }

        /// <summary>
        /// Each accessor in this part returns a literal that differs from all the others.
        /// </summary>
        public static string b6961bb4232c2c2344d187152fbb1978()
        {
            return "xb5exxbxe018cd96ab52688c659f2ab8";
        }

        public static string cf590ef9f09be61cf5ddde39b98210d1()
        {
            return "e39fe2ace7a76b288a91dc04288a6a7a";
        }

        public static string a546086beba5a5edd7c45886c8593d93()
        {
            return "xx80bdf39bf962x79cx26ecaa40b0c61";
        }

        public static string fb8b4d44bb923a088944fcb4cf776708()
        {
            return "xxd0e8efacb192abdxxb9exae82e2455";
        }

        public static string a583a41e90d162b2e0990286c1c5b908()
        {
            return "x4ac62620f441c89f031fbc116a15dx3";
        }

        public static string x0bcabxb531a4ab3151666ee623e6a7d()
        {
            return "xxae006e629a9e83494307ab0799028c";
        }

        public static string x7b1856e4f288d7782b12bb7ac46bedx()
        {
            return "ce951f587f8b55f165daf68da93dca24";
        }

        public static string x3dabe6ba6320605x88532a15x48328d()
        {
            return "x2ae1e12aa303ee85a84xx1acf5b5321";
        }

        public static string ed7662e81acbedcd8a620a1a28eaab50()
        {
            return "x66x372aceb4bx3bd529dafee620a3c3";
        }

        public static string a69b85f9e422ffe7ed65f7b22bbb117a()
        {
            return "x83412fbed26ff7e7d4xb04acb6x46x6";
        }

        public static string bd88aa0edf004c025113283fc2d0f68a()
        {
            return "c6d52c8f261e76bf01cedd3db86bf376";
        }

        public static string c9f2cfe2d272462ddb2a3ee95d8bc03d()
        {
            return "daa5ce5f55c2a2b909cc30728f17f097";
        }

        public static string c02c40abef49e2177b00b851d6c13008()
        {
            return "ae60b9c61d4b21e4f16b5a33668cd48a";
        }

        public static string xb892bb393x0a8284ad5544947xc863x()
        {
            return "b7400ca18dcc67448912df6f580574e8";
        }

        public static string ac2850b9ef291933be245db23b4f0021()
        {
            return "ac910d879d194094e3982c198bf59a8f";
        }

        public static string x3f98abde89be46x743d37ead7dbde88()
        {
            return "fcbf507392d86d1f281edfc86f5148cf";
        }

        public static string bfcc07a79522764a2d37d756ada3ce2b()
        {
            return "a853afd65b321b4f89ef12ea5f1964e6";
        }

        public static string cfcc5d2d6a7e995dee649498d5e85901()
        {
            return "f091d56264cac83e7ed5aa634dd40806";
        }

        public static string x5d17ed6bc77d91fa638e575c876e0cd()
        {
            return "x0b59109b613daxf0x684eb6ad2d2axb";
        }

        public static string x58d6d5f42e1fd5xfa2645b2b421d625()
        {
            return "xdd0f8380dcd9x640ac5f28a508dbcbb";
        }

        public static string b504e947ea4f500b5720083c9c70aa3b()
        {
            return "xab60a03f28444e0a92x9cax8348e84e";
        }

        public static string xa573e9f353d730ada249ac7ed6193ea()
        {
            return "x54ef52ea678152xx5dbaxxx4fbafb84";
        }

        /// <summary>
        /// This is the last accessor in this part. A new one would follow the same pattern: a
        /// parameterless static method that returns one literal.
        /// </summary>
        public static string bd0594fb0931c723e7ae9e1a8d5de2e6()
        {
            return "xdfa0becfb9xe39x05a3b7dca35c99e0";
        }
    }
}
