/*
 * Entity Framework ObjectContext for the fisch_wg model; warning 1591 (missing XML comment) is
 * switched off for this file. The three constructors differ only in how the connection is
 * obtained: the named configuration entry, an explicit connection string, or an existing
 * EntityConnection. All three turn lazy loading on. Each table is exposed as an ObjectSet that is
 * created on first read and cached in its backing field. The AddTo methods queue new entities
 * under the matching entity set name until the context saves changes.
 */
#pragma warning disable 1591

namespace de.talvitra.ixsaria.GarroRix
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    /// <summary>
    /// The second base argument names the default entity container, so entity set names such as
    /// TB_BEGEHUNG resolve without a container prefix.
    /// </summary>
    public class fisch_wgEntities : ObjectContext
    {
        /// <summary>
        /// Reads the connection from the configuration entry named fisch_wgEntities; with lazy
        /// loading on, navigation properties load related rows on first access.
        /// </summary>
        public fisch_wgEntities()
            : base("name=fisch_wgEntities", "fisch_wgEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Takes a full entity connection string instead of the configuration default.
        /// </summary>
        public fisch_wgEntities(string connectionString)
            : base(connectionString, "fisch_wgEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Wraps an EntityConnection the caller has already built.
        /// </summary>
        public fisch_wgEntities(EntityConnection connection)
            : base(connection, "fisch_wgEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public ObjectSet<TB_BEGEHUNG> TB_BEGEHUNG
        {
            get
            {
                // CreateObjectSet runs once per context and later reads return the cached set, so
                // all queries through this property share the context's change tracking; the other
                // five properties follow the same pattern.
                if ((_TB_BEGEHUNG == null))
                {
                    _TB_BEGEHUNG = base.CreateObjectSet<TB_BEGEHUNG>("TB_BEGEHUNG");
                }
                return _TB_BEGEHUNG;
            }
        }
        private ObjectSet<TB_BEGEHUNG> _TB_BEGEHUNG;
    
        public ObjectSet<TB_BUNDESLAND> TB_BUNDESLAND
        {
            get
            {
                if ((_TB_BUNDESLAND == null))
                {
                    _TB_BUNDESLAND = base.CreateObjectSet<TB_BUNDESLAND>("TB_BUNDESLAND");
                }
                return _TB_BUNDESLAND;
            }
        }
        private ObjectSet<TB_BUNDESLAND> _TB_BUNDESLAND;
    
        public ObjectSet<TB_FISCHART> TB_FISCHART
        {
            get
            {
                if ((_TB_FISCHART == null))
                {
                    _TB_FISCHART = base.CreateObjectSet<TB_FISCHART>("TB_FISCHART");
                }
                return _TB_FISCHART;
            }
        }
        private ObjectSet<TB_FISCHART> _TB_FISCHART;
    
        public ObjectSet<TB_GEWAESSER> TB_GEWAESSER
        {
            get
            {
                if ((_TB_GEWAESSER == null))
                {
                    _TB_GEWAESSER = base.CreateObjectSet<TB_GEWAESSER>("TB_GEWAESSER");
                }
                return _TB_GEWAESSER;
            }
        }
        private ObjectSet<TB_GEWAESSER> _TB_GEWAESSER;
    
        public ObjectSet<TB_MITGLIEDER> TB_MITGLIEDER
        {
            get
            {
                if ((_TB_MITGLIEDER == null))
                {
                    _TB_MITGLIEDER = base.CreateObjectSet<TB_MITGLIEDER>("TB_MITGLIEDER");
                }
                return _TB_MITGLIEDER;
            }
        }
        private ObjectSet<TB_MITGLIEDER> _TB_MITGLIEDER;
    
        public ObjectSet<TB_SCHONZEIT> TB_SCHONZEIT
        {
            get
            {
                if ((_TB_SCHONZEIT == null))
                {
                    _TB_SCHONZEIT = base.CreateObjectSet<TB_SCHONZEIT>("TB_SCHONZEIT");
                }
                return _TB_SCHONZEIT;
            }
        }
        private ObjectSet<TB_SCHONZEIT> _TB_SCHONZEIT;

        /// <summary>
        /// AddObject marks the entity as Added under the named entity set, and nothing reaches the
        /// database until the context saves changes. The string must match the entity set name used
        /// by the ObjectSet properties above.
        /// </summary>
        public void AddToTB_BEGEHUNG(TB_BEGEHUNG tB_BEGEHUNG)
        {
            base.AddObject("TB_BEGEHUNG", tB_BEGEHUNG);
        }

        public void AddToTB_BUNDESLAND(TB_BUNDESLAND tB_BUNDESLAND)
        {
            base.AddObject("TB_BUNDESLAND", tB_BUNDESLAND);
        }

        public void AddToTB_FISCHART(TB_FISCHART tB_FISCHART)
        {
            base.AddObject("TB_FISCHART", tB_FISCHART);
        }

        public void AddToTB_GEWAESSER(TB_GEWAESSER tB_GEWAESSER)
        {
            base.AddObject("TB_GEWAESSER", tB_GEWAESSER);
        }

        public void AddToTB_MITGLIEDER(TB_MITGLIEDER tB_MITGLIEDER)
        {
            base.AddObject("TB_MITGLIEDER", tB_MITGLIEDER);
        }

        public void AddToTB_SCHONZEIT(TB_SCHONZEIT tB_SCHONZEIT)
        {
            base.AddObject("TB_SCHONZEIT", tB_SCHONZEIT);
        }
    }
}
