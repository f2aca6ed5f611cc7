/*
 * Downloads args[0] into file args[1], then prints Getplan's byte counters.
 */
#:project src/Helper
using 淘宝网关键字排名查询软件;

var g = new Getplan { StrUrl = args[0], StrFileName = args[1] };
g.DownAd();
System.Console.WriteLine(g.lCurrentPost + " of " + g.lDownloadFile + " bytes saved");
