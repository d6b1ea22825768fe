/*
 * Comparers used to order form links and outbox items.
 */
using System.Collections.Generic;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;

namespace EldaVio.Globals
{
    public class FormLinksObjectTypeComparer : IComparer<FormLink>
    {
        #region Methods

        /// <summary>
        /// Sorts by descending numeric ObjectType: with values 1 and 3, Compare(1, 3) returns 3 - 1
        /// = 2, so the link with 3 comes first.
        /// </summary>
        public int Compare(FormLink formLink1, FormLink formLink2)
        {
            return (int)formLink2.ObjectType - (int)formLink1.ObjectType;
        }
        #endregion
    }

    public class OutboxItemsReadyToSendComparer : IComparer<OutboxItem>
    {
        #region Methods

        /// <summary>
        /// Moves TurnMobileAppOn and TurnMobileAppOff entries ahead of all other entry types; any
        /// two items in the same group compare equal, so their relative order is left to the sort
        /// algorithm.
        /// </summary>
        public int Compare(OutboxItem outboxItem1, OutboxItem outboxItem2)
        {
            bool item1IsMobileAppOffOn =
                outboxItem1.EntryType == EntryType.TurnMobileAppOn ||
                outboxItem1.EntryType == EntryType.TurnMobileAppOff;
            bool item2IsMobileAppOffOn =
                outboxItem2.EntryType == EntryType.TurnMobileAppOn ||
                outboxItem2.EntryType == EntryType.TurnMobileAppOff;

            if (item1IsMobileAppOffOn && item2IsMobileAppOffOn)
            {
                return 0;
            }

            if (item1IsMobileAppOffOn)
            {
                return -1;
            }

            if (item2IsMobileAppOffOn)
            {
                return 1;
            }

            return 0;
        }
        #endregion
    }
}
