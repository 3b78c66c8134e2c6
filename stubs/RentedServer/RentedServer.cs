// Stand-in for the company's rented-data server, which can't be had here. It answers the program's
// <ServerHost>Handler/RentedServiceHandler.ashx?o=update|get&c=<credential> with protobuf bodies,
// keeps the records of each credential apart, in memory, and listens where it is told (loopback).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using HouseClient.HouseManage.Rented;
using ProtoBuf;

namespace RentedServer
{
    public class RentedServer
    {
        private class Record
        {
            public RentedHouseInfo Info;
            public DateTime Changed;
        }

        private HttpListener _listener = new HttpListener();
        private Dictionary<string, Dictionary<string, Record>> _records = new Dictionary<string, Dictionary<string, Record>>();

        /// <param name="prefix">The address to listen on, such as http://127.0.0.1:8731/</param>
        public RentedServer(string prefix)
        {
            _listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                using (HttpListenerResponse response = context.Response)
                {
                    try
                    {
                        Handle(context.Request, response);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ex);
                        response.StatusCode = 500;
                    }
                }
            }
        }

        private void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string credential = request.QueryString["c"];
            string operation = request.QueryString["o"];
            if (!request.Url.AbsolutePath.EndsWith("/Handler/RentedServiceHandler.ashx") || string.IsNullOrEmpty(credential))
            {
                response.StatusCode = 404;
                return;
            }
            object result;
            lock (_records)
            {
                Dictionary<string, Record> records;
                if (!_records.TryGetValue(credential, out records))
                {
                    records = new Dictionary<string, Record>();
                    _records.Add(credential, records);
                }
                if (operation == "update")
                {
                    result = Update(records, Serializer.Deserialize<UpdateArgs>(request.InputStream));
                }
                else if (operation == "get")
                {
                    result = Get(records, Serializer.Deserialize<GetDataArgs>(request.InputStream));
                }
                else
                {
                    response.StatusCode = 400;
                    return;
                }
            }
            response.ContentType = "application/x-protobuf";
            MemoryStream body = new MemoryStream();
            Serializer.NonGeneric.Serialize(body, result);
            response.ContentLength64 = body.Length;
            body.WriteTo(response.OutputStream);
        }

        /// <summary>
        /// Stores UpdateList, giving a record without a guid a new one, and removes DeleteList.
        /// </summary>
        private static UpdateResult Update(Dictionary<string, Record> records, UpdateArgs args)
        {
            UpdateResult result = new UpdateResult();
            foreach (RentedHouseInfo info in args.UpdateList)
            {
                if (string.IsNullOrEmpty(info.RentedGuid))
                {
                    info.RentedGuid = Guid.NewGuid().ToString();
                    result.AddResultList.Add(new RentedKeyPair { ClientKey = info.RentedId, ServerKey = info.RentedGuid });
                }
                records[info.RentedGuid] = new Record { Info = info, Changed = DateTime.Now };
            }
            foreach (RentedHouseInfo info in args.DeleteList)
            {
                records.Remove(info.RentedGuid ?? "");
            }
            return result;
        }

        /// <summary>
        /// The records changed after args.Version.
        /// </summary>
        private static GetDataResult Get(Dictionary<string, Record> records, GetDataArgs args)
        {
            GetDataResult result = new GetDataResult();
            foreach (Record record in records.Values)
            {
                if (record.Changed > args.Version)
                {
                    result.List.Add(record.Info);
                }
            }
            return result;
        }

        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono RentedServer.exe <address, such as http://127.0.0.1:8731/>");
                Environment.Exit(2);
            }
            RentedServer server = new RentedServer(args[0]);
            server.Start();
            Console.WriteLine("Rented-data server stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
