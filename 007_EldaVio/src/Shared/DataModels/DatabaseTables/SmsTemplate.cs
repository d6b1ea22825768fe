using SQLite;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A ready text the user can send to a customer by SMS.
    /// </summary>
    public class SmsTemplate
    {
        public SmsTemplate()
        {
        }

        public SmsTemplate(string message, long id)
        {
            Message = message;
            Id = id;
        }

        [PrimaryKey]
        public long Id { get; set; }

        public string Message { get; set; }
    }
}
