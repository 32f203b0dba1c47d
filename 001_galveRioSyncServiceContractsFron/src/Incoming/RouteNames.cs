namespace galveRio.SyncService.Contracts.Front.Incoming
{
    /// <summary>
    /// Shares the name RouteNames with the front namespace; qualify when both are imported.
    /// </summary>
    public class RouteNames
    {
        //Бэкэнд
        //API для получения изменённых данных из фронта
        public const string SendEntityUpdates = "Dictionaries/SendEntityUpdates";
    }
}
