/*
 * Declares an entity row type with no columns and no properties, carrying only the base Entity
 * behaviour and the protected builder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class procCheckNewNotificationsDataRow : Entity
    {

        protected procCheckNewNotificationsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

    }

    public class procCheckNewNotifications : procCheckNewNotificationsDataRow
    {
        protected procCheckNewNotifications(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
