namespace galveRio.SyncService.Contracts.Front {
    /// <summary>
    /// Same class name as the Incoming route names; distinguish by namespace.
    /// </summary>
    public class RouteNames
    {
        //Фронт
        //API для обработки нотификаций фронта об изменениях в таблицах сущностей
        public const string NotifyEntityChanged = "Sync/NotifyEntityChanged";
    }
}
