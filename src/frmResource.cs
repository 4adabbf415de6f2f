/*
 * Gives each key a string property whose value is the key's own name: nameof is evaluated at
 * compile time, so s1169 returns "s1169". No lookup happens, and no property can return null or a
 * value that differs from its identifier.
 */
namespace Elsanex
{
    /// <summary>The screens' string resources that the list of terminals names; each stands as its key (a plain label made from the key).</summary>
    public static class frmResource
    {
        /// <summary>
        /// Because the value comes from nameof, renaming a property also changes the text it
        /// returns, and any caller that compares against stored text sees the new name.
        /// </summary>
        public static string s1169 => nameof(s1169);
        public static string s1170 => nameof(s1170);
        public static string s1171 => nameof(s1171);
        public static string s1172 => nameof(s1172);
        public static string s1173 => nameof(s1173);
        public static string s1174 => nameof(s1174);
        public static string s1175 => nameof(s1175);
        public static string s1176 => nameof(s1176);
        public static string s1177 => nameof(s1177);
        public static string s1178 => nameof(s1178);
        public static string s1180 => nameof(s1180);
        public static string s1181 => nameof(s1181);
        public static string s1182 => nameof(s1182);
        public static string s1184 => nameof(s1184);
        public static string s1185 => nameof(s1185);
        public static string s1186 => nameof(s1186);
        public static string s1187 => nameof(s1187);
        public static string s1188 => nameof(s1188);
        public static string s1189 => nameof(s1189);
        public static string s1190 => nameof(s1190);
        public static string s1191 => nameof(s1191);
        public static string s1192 => nameof(s1192);
        public static string s1193 => nameof(s1193);
        public static string s1194 => nameof(s1194);
        public static string s1195 => nameof(s1195);
        public static string s1196 => nameof(s1196);
        public static string s1197 => nameof(s1197);
        public static string s1200 => nameof(s1200);
        public static string s1201 => nameof(s1201);
        public static string s1202 => nameof(s1202);
        public static string s1203 => nameof(s1203);
        public static string s1204 => nameof(s1204);
        public static string s1205 => nameof(s1205);
        public static string s1206 => nameof(s1206);
        public static string s1207 => nameof(s1207);
        /// <summary>
        /// s3451 stands apart from the numbered run but follows the same pattern.
        /// </summary>
        public static string s3451 => nameof(s3451);
    }
}
