#pragma warning disable 1591

namespace de.talvitra.ixsaria.GarroRix
{
    #region Entities

    /// <summary>
    /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="fisch_wgModel", Name="TB_BEGEHUNG")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TB_BEGEHUNG : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Erstellen Sie ein neues TB_BEGEHUNG-Objekt.
        /// </summary>
        /// <param name="bG_ID">Anfangswert der BG_ID-Eigenschaft.</param>
        /// <param name="m_ID">Anfangswert der M_ID-Eigenschaft.</param>
        public static TB_BEGEHUNG CreateTB_BEGEHUNG(long bG_ID, int m_ID, int g_ID, int f_ID, int bG_JAHR, global::System.DateTime bG_DATUM)
        {
            TB_BEGEHUNG tB_BEGEHUNG = new TB_BEGEHUNG();
            tB_BEGEHUNG.BG_ID = bG_ID;
            tB_BEGEHUNG.M_ID = m_ID;
            tB_BEGEHUNG.G_ID = g_ID;
            tB_BEGEHUNG.F_ID = f_ID;
            tB_BEGEHUNG.BG_JAHR = bG_JAHR;
            tB_BEGEHUNG.BG_DATUM = bG_DATUM;
            return tB_BEGEHUNG;
        }
        #region Primitive-Eigenschaften
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long BG_ID
        {
            get
            {
                return _BG_ID;
            }
            set
            {
                if (_BG_ID != value)
                {
                    this.ReportPropertyChanging("BG_ID");
                    this._BG_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("BG_ID");
                }
            }
        }
        private long _BG_ID;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int M_ID
        {
            get
            {
                return _M_ID;
            }
            set
            {
                this.ReportPropertyChanging("M_ID");
                this._M_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("M_ID");
            }
        }
        private int _M_ID;

        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int G_ID
        {
            get
            {
                return _G_ID;
            }
            set
            {
                this.ReportPropertyChanging("G_ID");
                this._G_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("G_ID");
            }
        }
        private int _G_ID;

        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int F_ID
        {
            get
            {
                return _F_ID;
            }
            set
            {
                this.ReportPropertyChanging("F_ID");
                this._F_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("F_ID");
            }
        }
        private int _F_ID;

        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BG_JAHR
        {
            get
            {
                return _BG_JAHR;
            }
            set
            {
                this.ReportPropertyChanging("BG_JAHR");
                this._BG_JAHR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BG_JAHR");
            }
        }
        private int _BG_JAHR;

        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime BG_DATUM
        {
            get
            {
                return _BG_DATUM;
            }
            set
            {
                this.ReportPropertyChanging("BG_DATUM");
                this._BG_DATUM = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BG_DATUM");
            }
        }
        private global::System.DateTime _BG_DATUM;

        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> BG_LAENGE
        {
            get
            {
                return _BG_LAENGE;
            }
            set
            {
                this.ReportPropertyChanging("BG_LAENGE");
                this._BG_LAENGE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BG_LAENGE");
            }
        }
        private global::System.Nullable<int> _BG_LAENGE;

        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<float> BG_GEWICHT
        {
            get
            {
                return _BG_GEWICHT;
            }
            set
            {
                this.ReportPropertyChanging("BG_GEWICHT");
                this._BG_GEWICHT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BG_GEWICHT");
            }
        }
        private global::System.Nullable<float> _BG_GEWICHT;
        
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> BG_ANZAHL
        {
            get
            {
                return _BG_ANZAHL;
            }
            set
            {
                this.ReportPropertyChanging("BG_ANZAHL");
                this._BG_ANZAHL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BG_ANZAHL");
            }
        }
        private global::System.Nullable<int> _BG_ANZAHL;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BG_BEMERKUNG
        {
            get
            {
                return _BG_BEMERKUNG;
            }
            set
            {
                this.ReportPropertyChanging("BG_BEMERKUNG");
                this._BG_BEMERKUNG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BG_BEMERKUNG");
            }
        }
        private string _BG_BEMERKUNG;

        #endregion
    }
    
    /// <summary>
    /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="fisch_wgModel", Name="TB_BUNDESLAND")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TB_BUNDESLAND : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Erstellen Sie ein neues TB_BUNDESLAND-Objekt.
        /// </summary>
        /// <param name="b_ID">Anfangswert der B_ID-Eigenschaft.</param>
        /// <param name="bEZEICHNUNG">Anfangswert der BEZEICHNUNG-Eigenschaft.</param>
        public static TB_BUNDESLAND CreateTB_BUNDESLAND(int b_ID, string bEZEICHNUNG)
        {
            TB_BUNDESLAND tB_BUNDESLAND = new TB_BUNDESLAND();
            tB_BUNDESLAND.B_ID = b_ID;
            tB_BUNDESLAND.BEZEICHNUNG = bEZEICHNUNG;
            return tB_BUNDESLAND;
        }
        #region Primitive-Eigenschaften
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int B_ID
        {
            get
            {
                return _B_ID;
            }
            set
            {
                if (_B_ID != value)
                {
                    this.ReportPropertyChanging("B_ID");
                    this._B_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("B_ID");
                }
            }
        }
        private int _B_ID;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BEZEICHNUNG
        {
            get
            {
                return _BEZEICHNUNG;
            }
            set
            {
                this.ReportPropertyChanging("BEZEICHNUNG");
                this._BEZEICHNUNG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("BEZEICHNUNG");
            }
        }
        private string _BEZEICHNUNG;

        #endregion
    }
    
    /// <summary>
    /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="fisch_wgModel", Name="TB_FISCHART")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TB_FISCHART : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Erstellen Sie ein neues TB_FISCHART-Objekt.
        /// </summary>
        /// <param name="f_ID">Anfangswert der F_ID-Eigenschaft.</param>
        /// <param name="f_KUERZEL">Anfangswert der F_KUERZEL-Eigenschaft.</param>
        /// <param name="f_BEZEICHNUNG">Anfangswert der F_BEZEICHNUNG-Eigenschaft.</param>
        public static TB_FISCHART CreateTB_FISCHART(int f_ID, string f_KUERZEL, string f_BEZEICHNUNG)
        {
            TB_FISCHART tB_FISCHART = new TB_FISCHART();
            tB_FISCHART.F_ID = f_ID;
            tB_FISCHART.F_KUERZEL = f_KUERZEL;
            tB_FISCHART.F_BEZEICHNUNG = f_BEZEICHNUNG;
            return tB_FISCHART;
        }
        #region Primitive-Eigenschaften
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int F_ID
        {
            get
            {
                return _F_ID;
            }
            set
            {
                if (_F_ID != value)
                {
                    this.ReportPropertyChanging("F_ID");
                    this._F_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("F_ID");
                }
            }
        }
        private int _F_ID;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string F_KUERZEL
        {
            get
            {
                return _F_KUERZEL;
            }
            set
            {
                this.ReportPropertyChanging("F_KUERZEL");
                this._F_KUERZEL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("F_KUERZEL");
            }
        }
        private string _F_KUERZEL;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string F_BEZEICHNUNG
        {
            get
            {
                return _F_BEZEICHNUNG;
            }
            set
            {
                this.ReportPropertyChanging("F_BEZEICHNUNG");
                this._F_BEZEICHNUNG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("F_BEZEICHNUNG");
            }
        }
        private string _F_BEZEICHNUNG;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string F_BEMERKUNG
        {
            get
            {
                return _F_BEMERKUNG;
            }
            set
            {
                this.ReportPropertyChanging("F_BEMERKUNG");
                this._F_BEMERKUNG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("F_BEMERKUNG");
            }
        }
        private string _F_BEMERKUNG;

        #endregion
    }
    
    /// <summary>
    /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="fisch_wgModel", Name="TB_GEWAESSER")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TB_GEWAESSER : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Erstellen Sie ein neues TB_GEWAESSER-Objekt.
        /// </summary>
        /// <param name="g_ID">Anfangswert der G_ID-Eigenschaft.</param>
        /// <param name="b_ID">Anfangswert der B_ID-Eigenschaft.</param>
        /// <param name="g_KUERZEL">Anfangswert der G_KUERZEL-Eigenschaft.</param>
        public static TB_GEWAESSER CreateTB_GEWAESSER(int g_ID, int b_ID, string g_KUERZEL)
        {
            TB_GEWAESSER tB_GEWAESSER = new TB_GEWAESSER();
            tB_GEWAESSER.G_ID = g_ID;
            tB_GEWAESSER.B_ID = b_ID;
            tB_GEWAESSER.G_KUERZEL = g_KUERZEL;
            return tB_GEWAESSER;
        }
        #region Primitive-Eigenschaften
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int G_ID
        {
            get
            {
                return _G_ID;
            }
            set
            {
                if (_G_ID != value)
                {
                    this.ReportPropertyChanging("G_ID");
                    this._G_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("G_ID");
                }
            }
        }
        private int _G_ID;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int B_ID
        {
            get
            {
                return _B_ID;
            }
            set
            {
                this.ReportPropertyChanging("B_ID");
                this._B_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("B_ID");
            }
        }
        private int _B_ID;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string G_KUERZEL
        {
            get
            {
                return _G_KUERZEL;
            }
            set
            {
                this.ReportPropertyChanging("G_KUERZEL");
                this._G_KUERZEL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("G_KUERZEL");
            }
        }
        private string _G_KUERZEL;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string G_BEZEICHNUNG
        {
            get
            {
                return _G_BEZEICHNUNG;
            }
            set
            {
                this.ReportPropertyChanging("G_BEZEICHNUNG");
                this._G_BEZEICHNUNG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("G_BEZEICHNUNG");
            }
        }
        private string _G_BEZEICHNUNG;

        #endregion
    }
    
    /// <summary>
    /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="fisch_wgModel", Name="TB_MITGLIEDER")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TB_MITGLIEDER : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Erstellen Sie ein neues TB_MITGLIEDER-Objekt.
        /// </summary>
        /// <param name="m_ID">Anfangswert der M_ID-Eigenschaft.</param>
        /// <param name="m_NACHNAME">Anfangswert der M_NACHNAME-Eigenschaft.</param>
        /// <param name="m_VORNAME">Anfangswert der M_VORNAME-Eigenschaft.</param>
        /// <param name="m_GEBURT">Anfangswert der M_GEBURT-Eigenschaft.</param>
        /// <param name="m_MITGLIED_SEIT">Anfangswert der M_MITGLIED_SEIT-Eigenschaft.</param>
        /// <param name="m_AKTIV">Anfangswert der M_AKTIV-Eigenschaft.</param>
        /// <param name="m_MALE">Anfangswert der M_MALE-Eigenschaft.</param>
        public static TB_MITGLIEDER CreateTB_MITGLIEDER(int m_ID, string m_NACHNAME, string m_VORNAME, global::System.DateTime m_GEBURT, global::System.DateTime m_MITGLIED_SEIT, short m_AKTIV, short m_MALE)
        {
            TB_MITGLIEDER tB_MITGLIEDER = new TB_MITGLIEDER();
            tB_MITGLIEDER.M_ID = m_ID;
            tB_MITGLIEDER.M_NACHNAME = m_NACHNAME;
            tB_MITGLIEDER.M_VORNAME = m_VORNAME;
            tB_MITGLIEDER.M_GEBURT = m_GEBURT;
            tB_MITGLIEDER.M_MITGLIED_SEIT = m_MITGLIED_SEIT;
            tB_MITGLIEDER.M_AKTIV = m_AKTIV;
            tB_MITGLIEDER.M_MALE = m_MALE;
            return tB_MITGLIEDER;
        }
        #region Primitive-Eigenschaften
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int M_ID
        {
            get
            {
                return _M_ID;
            }
            set
            {
                if (_M_ID != value)
                {
                    this.ReportPropertyChanging("M_ID");
                    this._M_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("M_ID");
                }
            }
        }
        private int _M_ID;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string M_NACHNAME
        {
            get
            {
                return _M_NACHNAME;
            }
            set
            {
                this.ReportPropertyChanging("M_NACHNAME");
                this._M_NACHNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("M_NACHNAME");
            }
        }
        private string _M_NACHNAME;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string M_VORNAME
        {
            get
            {
                return _M_VORNAME;
            }
            set
            {
                this.ReportPropertyChanging("M_VORNAME");
                this._M_VORNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("M_VORNAME");
            }
        }
        private string _M_VORNAME;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime M_GEBURT
        {
            get
            {
                return _M_GEBURT;
            }
            set
            {
                this.ReportPropertyChanging("M_GEBURT");
                this._M_GEBURT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("M_GEBURT");
            }
        }
        private global::System.DateTime _M_GEBURT;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime M_MITGLIED_SEIT
        {
            get
            {
                return _M_MITGLIED_SEIT;
            }
            set
            {
                this.ReportPropertyChanging("M_MITGLIED_SEIT");
                this._M_MITGLIED_SEIT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("M_MITGLIED_SEIT");
            }
        }
        private global::System.DateTime _M_MITGLIED_SEIT;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string M_PASSWORT
        {
            get
            {
                return _M_PASSWORT;
            }
            set
            {
                this.ReportPropertyChanging("M_PASSWORT");
                this._M_PASSWORT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("M_PASSWORT");
            }
        }
        private string _M_PASSWORT;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string M_PERMISSION
        {
            get
            {
                return _M_PERMISSION;
            }
            set
            {
                this.ReportPropertyChanging("M_PERMISSION");
                this._M_PERMISSION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("M_PERMISSION");
            }
        }
        private string _M_PERMISSION;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string M_EMAIL
        {
            get
            {
                return _M_EMAIL;
            }
            set
            {
                this.ReportPropertyChanging("M_EMAIL");
                this._M_EMAIL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("M_EMAIL");
            }
        }
        private string _M_EMAIL;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> M_TELEFON
        {
            get
            {
                return _M_TELEFON;
            }
            set
            {
                this.ReportPropertyChanging("M_TELEFON");
                this._M_TELEFON = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("M_TELEFON");
            }
        }
        private global::System.Nullable<int> _M_TELEFON;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> M_PLZ
        {
            get
            {
                return _M_PLZ;
            }
            set
            {
                this.ReportPropertyChanging("M_PLZ");
                this._M_PLZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("M_PLZ");
            }
        }
        private global::System.Nullable<int> _M_PLZ;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string M_ORT
        {
            get
            {
                return _M_ORT;
            }
            set
            {
                this.ReportPropertyChanging("M_ORT");
                this._M_ORT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("M_ORT");
            }
        }
        private string _M_ORT;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string M_STRASSE
        {
            get
            {
                return _M_STRASSE;
            }
            set
            {
                this.ReportPropertyChanging("M_STRASSE");
                this._M_STRASSE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("M_STRASSE");
            }
        }
        private string _M_STRASSE;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short M_AKTIV
        {
            get
            {
                return _M_AKTIV;
            }
            set
            {
                this.ReportPropertyChanging("M_AKTIV");
                this._M_AKTIV = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("M_AKTIV");
            }
        }
        private short _M_AKTIV;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short M_MALE
        {
            get
            {
                return _M_MALE;
            }
            set
            {
                this.ReportPropertyChanging("M_MALE");
                this._M_MALE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("M_MALE");
            }
        }
        private short _M_MALE;

        #endregion
    }
    
    /// <summary>
    /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="fisch_wgModel", Name="TB_SCHONZEIT")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TB_SCHONZEIT : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Erstellen Sie ein neues TB_SCHONZEIT-Objekt.
        /// </summary>
        /// <param name="s_ID">Anfangswert der S_ID-Eigenschaft.</param>
        /// <param name="b_ID">Anfangswert der B_ID-Eigenschaft.</param>
        /// <param name="s_EINZELERFASSUNG">Anfangswert der S_EINZELERFASSUNG-Eigenschaft.</param>
        public static TB_SCHONZEIT CreateTB_SCHONZEIT(int s_ID, int b_ID, bool s_EINZELERFASSUNG)
        {
            TB_SCHONZEIT tB_SCHONZEIT = new TB_SCHONZEIT();
            tB_SCHONZEIT.S_ID = s_ID;
            tB_SCHONZEIT.B_ID = b_ID;
            tB_SCHONZEIT.S_EINZELERFASSUNG = s_EINZELERFASSUNG;
            return tB_SCHONZEIT;
        }
        #region Primitive-Eigenschaften
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int S_ID
        {
            get
            {
                return _S_ID;
            }
            set
            {
                if (_S_ID != value)
                {
                    this.ReportPropertyChanging("S_ID");
                    this._S_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("S_ID");
                }
            }
        }
        private int _S_ID;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int B_ID
        {
            get
            {
                return _B_ID;
            }
            set
            {
                if (_B_ID != value)
                {
                    this.ReportPropertyChanging("B_ID");
                    this._B_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("B_ID");
                }
            }
        }
        private int _B_ID;

        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool S_EINZELERFASSUNG
        {
            get
            {
                return _S_EINZELERFASSUNG;
            }
            set
            {
                if (_S_EINZELERFASSUNG != value)
                {
                    this.ReportPropertyChanging("S_EINZELERFASSUNG");
                    this._S_EINZELERFASSUNG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("S_EINZELERFASSUNG");
                }
            }
        }
        private bool _S_EINZELERFASSUNG;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string S_SCHONZEIT_VON
        {
            get
            {
                return _S_SCHONZEIT_VON;
            }
            set
            {
                this.ReportPropertyChanging("S_SCHONZEIT_VON");
                this._S_SCHONZEIT_VON = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("S_SCHONZEIT_VON");
            }
        }
        private string _S_SCHONZEIT_VON;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string S_SCHONZEIT_BIS
        {
            get
            {
                return _S_SCHONZEIT_BIS;
            }
            set
            {
                this.ReportPropertyChanging("S_SCHONZEIT_BIS");
                this._S_SCHONZEIT_BIS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("S_SCHONZEIT_BIS");
            }
        }
        private string _S_SCHONZEIT_BIS;
    
        /// <summary>
        /// Es wurde keine Dokumentation für dieses Element verfügbar gemacht.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> S_MINDESTMASS
        {
            get
            {
                return _S_MINDESTMASS;
            }
            set
            {
                this.ReportPropertyChanging("S_MINDESTMASS");
                this._S_MINDESTMASS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("S_MINDESTMASS");
            }
        }
        private global::System.Nullable<int> _S_MINDESTMASS;

        #endregion
    }

    #endregion
}
