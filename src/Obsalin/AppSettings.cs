/*
 * Holds the program's configuration as a plain mutable object: a phone format and filter strings,
 * login credentials, a flag, three min/max integer pairs and a URL filter. Every property except
 * the credentials has an initializer default. Three of the string defaults are computed by calling
 * Module1.SERT with a literal and a numeric argument, so the call runs for each new instance. The
 * class also exposes fifty static methods that each return a fixed hexadecimal string and never
 * touch instance state.
 */
using Z.ExtensionMethods;

namespace Obsalin
{
    public class AppSettings
    {
        /// <summary>
        /// The default is whatever Module1.SERT returns for these two arguments, evaluated during
        /// construction rather than stored as a literal.
        /// </summary>
        public string PhoneFormat { get; set; } = global::Module1.SERT("", 386885411);
        /// <summary>
        /// This default also comes from Module1.SERT, here given a three-character literal and a
        /// different number.
        /// </summary>
        public string FilterPhoneInitial { get; set; } = global::Module1.SERT("堭堧堮", 1656969244);
        /// <summary>
        /// Username and Password have no initializer, so they stay null until assigned, and any
        /// code reading them must handle null.
        /// </summary>
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// This is set to false explicitly, the same as the bool default, so a new instance starts
        /// with this option off.
        /// </summary>
        public bool IsSaveOnlyHasPhone { get; set; } = false;
        /// <summary>
        /// The three Min/Max pairs (list, next page and detail) all default to 1 and 5, so each
        /// starts as a range whose minimum is below its maximum. The setters accept any int and do
        /// not check one value against the other.
        /// </summary>
        public int IntervalListMin { get; set; } = 1;
        public int IntervalListMax { get; set; } = 5;
        public int IntervalNextPageMin { get; set; } = 1;
        public int IntervalNextPageMax { get; set; } = 5;
        public int IntervalDetailMin { get; set; } = 1;
        public int IntervalDetailMax { get; set; } = 5;

        /// <summary>
        /// FilterUrls gets its default the same way as PhoneFormat: a Module1.SERT call made during
        /// construction.
        /// </summary>
        public string FilterUrls { get; set; } = global::Module1.SERT("", 2014373629);

        /// <summary>
        /// Each MarkerNN method returns a constant 32-character hexadecimal literal that is the
        /// same on every call and does not depend on any AppSettings instance.
        /// </summary>
        public static string Marker01() => "ffddf190f78cdee0f1d1d7a55ccb9da9";

        public static string Marker02() => "d68b5880881f67a8806f1cf04cbe304a";

        public static string Marker03() => "f4faef99f9904584a06d60df257593f0";

        public static string Marker04() => "feff0877da8006f191ef26565172a6fe";

        public static string Marker05() => "fddeef6f642f187ce79679fbd2852f07";

        public static string Marker06() => "bae6aa01f8dd6eec4f24e25bc8272563";

        public static string Marker07() => "f810396b66b9157d89e17f559520a36c";

        public static string Marker08() => "f2b6c7fef92be5e1bcfedf5554cbff5a";

        public static string Marker09() => "ff3d3d35eff53a372043f7cfcccbdb20";

        public static string Marker10() => "ff380bb8dfa15cf6bcb53f19b0f7b0c7";

        public static string Marker11() => "b93e043930ebe2002f98f750bf122871";

        public static string Marker12() => "b09e27ad07b1b93467cd067bb6c2823a";

        public static string Marker13() => "f8253f5a5ba6cc7acfffbf520fe73af8";

        public static string Marker14() => "f35a0ea175cb45c9307c1a093d6c9ec4";

        public static string Marker15() => "faf30ed2e4f7b84d682018cc620fee3a";

        public static string Marker16() => "a905f5607036cdb91d0cddbfa7e52d09";

        public static string Marker17() => "fb1012e7f965014e2dfd10f46ce952d4";

        public static string Marker18() => "fbe1d6f6d165634068ce42f0b5118c71";

        public static string Marker19() => "f347ed42769f141f0901d17d436f95df";

        public static string Marker20() => "ff9ff2f995de669c3fd19df799cecd13";

        public static string Marker21() => "f5093c0b20fc7a65d59d7750ddfd355d";

        public static string Marker22() => "b38c2e3f0e224b6f7ff3fa1531fc1d97";

        public static string Marker23() => "fffbf7f6f387c9fe7f4dfd651bff43f1";

        public static string Marker24() => "f19bbf4f41fc1e774a9314f6fd4f966f";

        public static string Marker25() => "d5ab3029c45261191808e8394b632340";

        public static string Marker26() => "f49e820ce0215ba3010dec98add5f75c";

        public static string Marker27() => "e8a54229c1dac2a3ae73ff02f2e111c1";

        public static string Marker28() => "f63aff8dcff8ce4c4c32d06d83c32d6f";

        public static string Marker29() => "f060ce402a2cbbbf7ab26aa0c60b4381";

        public static string Marker30() => "f68cee91cfc3f2b90d180fd789cedaf2";

        public static string Marker31() => "ffc5cc10959c0ffe4f1da2aeefe3b3f0";

        public static string Marker32() => "fd1709b0dc803f55dd6d75371ff7102d";

        public static string Marker33() => "f10ff6d9839b48dc898fd68d419f1193";

        public static string Marker34() => "fe7e9063ac3a39f12fa79f0ec3f12764";

        public static string Marker35() => "ed6177c1e3781658930db75fa3bac8aa";

        public static string Marker36() => "d7885aafb824f3f5b634edaf2e29d507";

        public static string Marker37() => "f2c2110febb363f04365d2be36dba58a";

        public static string Marker38() => "eb10b46228d8cbd01221c4d471d358a2";

        public static string Marker39() => "fd6f2644478745bcd8f0087c7b206d05";

        public static string Marker40() => "b8fc60e4d78a40de273d9a445a861187";

        public static string Marker41() => "fb27725efff4bc3cede9f484efdf9d77";

        public static string Marker42() => "b80ee9f651bbfce195682d6393354851";

        public static string Marker43() => "f7ced0ba7f1019eb09bcb07917f0cda1";

        public static string Marker44() => "a5e03bf3e83d533db704c5b94ea58878";

        public static string Marker45() => "d5e65fc53ab83e8fbb70f28a3f7dc0f0";

        public static string Marker46() => "faf6a96be41517a77fb5ef62510e76c5";

        public static string Marker47() => "f03e746bdce04987593d7fd73e57b31d";

        public static string Marker48() => "fe0bce6f0774ec2dc2c337ff67f36e2a";

        public static string Marker49() => "fc40cebd8dfebf17b9fae9801809026f";

        /// <summary>
        /// Marker50 ends the series and follows the same pattern: it returns one fixed literal and
        /// takes no input.
        /// </summary>
        public static string Marker50() => "af4c7e075f9366faae2ba9973c3defea";
    }
}
