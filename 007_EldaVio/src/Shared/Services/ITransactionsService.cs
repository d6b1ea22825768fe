using System.Threading.Tasks;

namespace EldaVio.Shared.Services
{
    public interface ITransactionsService
    {
        /// <summary>
        /// Downloads and applies the server's changes since the last stored transaction; false when
        /// the download or parsing failed.
        /// </summary>
        Task<bool> GetTransactionsAsync();

        bool lastTransactionsDownloadFailed();

        bool ItsAboutTimeToDownloadCatalog();

        bool IsAnyTransactions();

        void SetAllTaskHiddenToFalse();
    }
}
