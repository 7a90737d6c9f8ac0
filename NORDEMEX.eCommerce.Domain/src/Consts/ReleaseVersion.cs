namespace NORDEMEX.eCommerce.Domain.Consts
{
    /// <summary>
    /// Use this constatant for assigning new release number.
    /// Then the release number will be used for each release Note Description. 
    /// Release Note Description will also be used on feature toggle
    /// </summary>
    public class ReleaseVersion
    {
        /// <summary>
        /// These are release numbers kept as text. If they are ever compared as plain text,
        /// "10.0.0" would sort before "6.6.0", because '1' comes before '6'.
        /// </summary>
        public const string v4_0_0 = "4.0.0";
        public const string v5_1_0 = "5.1.0";
        public const string v5_2_0 = "5.2.0";
        public const string v5_3_0 = "5.3.0";
        public const string v6_0_0 = "6.0.0";
        public const string v6_1_0 = "6.1.0";
        public const string v6_2_0 = "6.2.0";
        public const string v6_3_0 = "6.3.0";
        public const string v6_4_0 = "6.4.0";
        public const string v6_5_0 = "6.5.0";
        public const string v6_6_0 = "6.6.0";
        /// <summary>
        /// vCurrent is an alias for the latest release and must be moved to each new constant when
        /// one is added. Because it is a const, assemblies compiled against it keep the old value
        /// until they are rebuilt.
        /// </summary>
        public const string vCurrent = v6_6_0;
    }
}
