/*
 * Stand-in for the SOAP client plug-in (SoapObject, on the object named "SoapPackage"): a request
 * tree becomes a SOAP 1.1 envelope calling Service, POSTed to SoapUrl (through GAME_SERVER when it
 * is set); the reply's response element becomes a result tree whose root is
 * (Service + "Response", null) with one child per element under it, a leaf holding its text.
 * RequestAsync hands back an empty tree at once and fills it on the main thread when the reply
 * comes; RequestSync waits for the reply. A failed or timed-out request leaves the tree empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using UnityEngine;

public class SoapObject : MonoBehaviour
{
    private static readonly HttpClient http = new HttpClient();

    private static readonly XNamespace soapNS = "http://schemas.xmlsoap.org/soap/envelope/";

    public string SoapUrl;

    public string Details;

    public string Service;

    public string ServiceNS;

    public void RequestAsync(SimpleTree<DictionaryEntry> req, ref SimpleTree<DictionaryEntry> results, int timeoutSec)
    {
        SimpleTree<DictionaryEntry> tree = new SimpleTree<DictionaryEntry>();
        results = tree;
        string service = Service;
        string url = Engine.PointAtGameServer(SoapUrl);
        string envelope = Envelope(req);
        Task task = Task.Run(async () =>
        {
            XElement response = null;
            string error = null;
            try
            {
                response = await Send(url, service, envelope, timeoutSec);
            }
            catch (Exception e)
            {
                error = Failure(e, timeoutSec);
            }
            Engine.Post(() =>
            {
                if (response != null)
                {
                    Fill(tree, service, response);
                }
                else
                {
                    Debug.Log("SoapObject: " + service + " failed: " + error);
                }
            });
        });
        Engine.Track(task);
    }

    public SimpleTree<DictionaryEntry> RequestSync(SimpleTree<DictionaryEntry> req, int timeoutSec)
    {
        SimpleTree<DictionaryEntry> tree = new SimpleTree<DictionaryEntry>();
        try
        {
            Fill(tree, Service, Send(Engine.PointAtGameServer(SoapUrl), Service, Envelope(req), timeoutSec).GetAwaiter().GetResult());
        }
        catch (Exception e)
        {
            Debug.Log("SoapObject: " + Service + " failed: " + Failure(e, timeoutSec));
        }
        return tree;
    }

    private string Envelope(SimpleTree<DictionaryEntry> req)
    {
        XNamespace ns = ServiceNS ?? string.Empty;
        XElement body = new XElement(soapNS + "Body", new XElement(ns + Service, Element(ns, req)));
        XElement envelope = new XElement(soapNS + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soapNS.NamespaceName), body);
        return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// A node is an element named by its key, holding its value as text or, when it has children,
    /// their elements.
    /// </summary>
    private static XElement Element(XNamespace ns, SimpleTreeNode<DictionaryEntry> node)
    {
        XElement element = new XElement(ns + node.Value.Key.ToString());
        if (node.Children.Count == 0)
        {
            element.Value = Convert.ToString(node.Value.Value, CultureInfo.InvariantCulture);
        }
        foreach (SimpleTreeNode<DictionaryEntry> child in node.Children)
        {
            element.Add(Element(ns, child));
        }
        return element;
    }

    private static async Task<XElement> Send(string url, string service, string envelope, int timeoutSec)
    {
        using (CancellationTokenSource timeout = new CancellationTokenSource(TimeSpan.FromSeconds(timeoutSec)))
        using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url))
        {
            request.Content = new StringContent(envelope, Encoding.UTF8, "text/xml");
            request.Headers.Add("SOAPAction", "\"" + service + "\"");
            using (HttpResponseMessage response = await http.SendAsync(request, timeout.Token))
            {
                response.EnsureSuccessStatusCode();
                XDocument reply = XDocument.Parse(await response.Content.ReadAsStringAsync(timeout.Token));
                return reply.Root.Element(soapNS + "Body").Elements().First();
            }
        }
    }

    private static string Failure(Exception e, int timeoutSec)
    {
        return e is OperationCanceledException ? "no reply within " + timeoutSec + " s" : e.Message;
    }

    private static void Fill(SimpleTree<DictionaryEntry> tree, string service, XElement response)
    {
        tree.Value = new DictionaryEntry(service + "Response", null);
        AddChildren(tree, response);
    }

    private static void AddChildren(SimpleTreeNode<DictionaryEntry> node, XElement element)
    {
        foreach (XElement child in element.Elements())
        {
            AddChildren(node.Children.Add(new DictionaryEntry(child.Name.LocalName, child.HasElements ? null : child.Value)), child);
        }
    }
}
