/*
 * Wraps DBreeze transactions with typed insert, delete and list operations for one key type K and
 * entity type E, storing each entity as a DbMJSON<E> value in the table named by a Tables member.
 * Each K/E pair has one shared instance, handed out by Get. The caller opens the transaction,
 * passes it in and decides whether to commit it, since no method here commits. Insert and Delete
 * wrap any failure in a new Exception that carries the original as its inner exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBreeze.Transactions;
using DBreeze.DataTypes;
using DataLayer.DataStructure;

namespace DataLayer.Base
{
    internal class DBrRepository<K, E> where E : class
    {
        /// <summary>
        /// Private, so instances come only from Get.
        /// </summary>
        private DBrRepository()
        {

        }

        private static readonly object lockPad = new object();        
        /// <summary>
        /// Static fields are per closed generic type, so each K/E combination has its own instance
        /// and its own lock.
        /// </summary>
        private static DBrRepository<K, E> instance;

        public static DBrRepository<K, E> Get
        {
            get
            {
                // The lock stops two threads from both seeing null and each creating an instance.
                lock (lockPad)
                {
                    if (instance == null)
                        instance = new DBrRepository<K, E>();

                    return instance;
                }
            }
        }

        public void Insert(Dictionary<K, E> entities, Transaction transaction, Tables table)
        {
            try
            {
                foreach (K key in entities.Keys)
                {
                    // The table name is the enum member's text, for example Tables.Order_Details
                    // gives "Order_Details"; each entity is converted to DbMJSON<E> for storage.
                    transaction.Insert<K, DbMJSON<E>>(table.ToString(), key, entities[key]);
                }
            }
            catch (Exception ex)
            {
                // The first failing key ends the loop, so keys written before it are still in the
                // transaction until the caller commits or rolls back.
                throw new Exception("Repository error in Insert.", ex);
            }
        }

        public void Delete(List<K> entitykeys, Transaction transaction, Tables table)
        {
            try
            {
                foreach (K key in entitykeys)
                {
                    transaction.RemoveKey(table.ToString(), key);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Repository error in Delete.", ex);
            }
        }



        public IEnumerable<E> GetList(Transaction transaction, Tables table)
        {
            return GetList(transaction, table, null, null);
        }

        public IEnumerable<E> GetList(Transaction transaction, Tables table, Func<Row<K, DbMJSON<E>>, bool> predicate)
        {
            return GetList(transaction, table, predicate, null);
        }

        /// <summary>
        /// Exactly one of the four branches below runs, chosen by which of predicate and orderby
        /// are null; when both are given, rows are filtered first and the filtered rows are then
        /// ordered.
        /// </summary>
        public IEnumerable<E> GetList(Transaction transaction, Tables table, Func<Row<K, DbMJSON<E>>,bool> predicate, Func<IEnumerable<Row<K, DbMJSON<E>>>, IOrderedEnumerable<Row<K, DbMJSON<E>>>> orderby)
        {
            IEnumerable<Row<K, DbMJSON<E>>> entityRows = null;

            if ((predicate != null) && (orderby != null))
                entityRows = orderby(transaction.SelectForward<K, DbMJSON<E>>(table.ToString()).Where(predicate));

            if ((predicate == null) && (orderby != null))
                entityRows = orderby(transaction.SelectForward<K, DbMJSON<E>>(table.ToString()));

            if ((predicate != null) && (orderby == null))
                entityRows = transaction.SelectForward<K, DbMJSON<E>>(table.ToString()).Where(predicate);

            if ((predicate == null) && (orderby == null))
                entityRows = transaction.SelectForward<K, DbMJSON<E>>(table.ToString());

            // The result is deferred, so rows are read and deserialized only when the caller
            // enumerates it, and that must happen while the transaction is still open.
            return entityRows.Select(qr => qr.Value.Get);
        }

    }
}
