/*
 * Replaces a portal's shared data with the shared data held in a local database file. A temporary
 * copy of the file is loaded into the portal's in-memory model, then the portal's tables for those
 * collections are emptied and refilled in one transaction, and finally the copy is deleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using CommonModel;
using CommonModel.SyncCollection;
using Dal.Database;
using Dal.DataPortal;
using Dal.DbConnectionBuilders;
using Dal.Exceptions;
using Dal.ObjectMappers;

namespace Dal.Helpers
{
	internal static class ImporterSharedData
    {
        public static void Import(
            GeoModelDataPortal geoModelDataPortal,
            string filePath,
            IObjectMapperList objectsInfoList)
        {
			if (geoModelDataPortal == null) throw new ArgumentNullException("geoModelDataPortal");
            var newFile = FileWorkHelper.CreateTemporaryFile(filePath);
			var sourcedb = SqlDatabase.LocalDbInstance(objectsInfoList);
            sourcedb.OpenDb(new LocalDbConnectionBuilder(newFile), true);
			var model = geoModelDataPortal.Model;
            // Captured before the refresh below; that refresh goes through a second portal sharing
            // this model and loads the file's shared data into these same collections.
            IReadOnlyCollection<ISyncCollection> collections = model.SharedData;
            var serverDataPortal = new LocalGeoModelDataPortal(sourcedb, model, objectsInfoList);
            serverDataPortal.RefreshModel(ModelParts.SharedModel);
            sourcedb.CloseConnection();

            try
            {
                geoModelDataPortal.Database.BeginSaveTransaction();
                foreach (var collection in collections)
                {
                    // Every shared table is cleared before any collection is inserted.
                    geoModelDataPortal.Database.ClearTable(collection.ElementType);
                }
				var db = new DbGateWay(geoModelDataPortal.Database);
                foreach (var collection in collections)
                {
                    db.InsertCollection(collection);
                }
                geoModelDataPortal.Database.CommitTransaction();
            }
            catch (DalException)
            {
                // On a DAL error the transaction is undone and the shared model is reloaded from
                // the portal's own database, so memory matches the restored tables.
                geoModelDataPortal.Database.RollbackTransaction();
                geoModelDataPortal.RefreshModel(ModelParts.SharedModel);
				throw;
            }
            finally
            {
                try
                {
                    // A failed delete is only traced, so it never replaces the import's own result
                    // or exception.
                    File.Delete(newFile);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }
    }
}
