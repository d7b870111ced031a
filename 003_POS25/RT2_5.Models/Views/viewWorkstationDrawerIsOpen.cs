/*
 * Exposes an Id key column and a DrawerIsOpen flag as typed properties, each reading and writing
 * through a static EntityColumn descriptor. Rows come only from the protected DataRowBuilder
 * constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewWorkstationDrawerIsOpenDataRow : Entity
    {
        /// <summary>
        /// Id is passed the extra true argument, as in viewWorkOrderTechLite.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewWorkstationDrawerIsOpen), "Id", typeof(long), true);
        public static readonly EntityColumn DrawerIsOpenEntityColumn = new EntityColumn(typeof(viewWorkstationDrawerIsOpen), "DrawerIsOpen", typeof(bool));

        protected viewWorkstationDrawerIsOpenDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        /// <summary>
        /// The descriptor says typeof(bool), but the accessor reads bool?. Callers therefore see
        /// three states: true, false and null.
        /// </summary>
        public bool? DrawerIsOpen { get { return GetColumnValue<bool?>(DrawerIsOpenEntityColumn); } set { SetColumnValue(DrawerIsOpenEntityColumn, value); } }
    }

    public class viewWorkstationDrawerIsOpen : viewWorkstationDrawerIsOpenDataRow
    {
        protected viewWorkstationDrawerIsOpen(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
