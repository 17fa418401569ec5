/*
 * Walks one run through the badge services. It creates a user and passes that user's id as the
 * caller id to each later call. It then saves two badges, lists and searches them, deletes one,
 * and reads the archive rows that match the deleted badge's name.
 */
using System;
using Base.Business.Entities;
using Base.Business.Service;

// The web application's part: create services and call them with the signed-in user's id.
CEUser user = new CSUser().Save(0, null, new CEUser { Username = "example" + DateTime.Now.Ticks }, "example");
// The ticks keep the user name distinct between runs, and every badge name below ends in this id.
int auth = user.UserID;
Console.WriteLine("user " + user.UserID + " " + user.Username);

CSBadge badges = new CSBadge();
CEBadge gold = badges.Save(auth, null, new CEBadge { Name = "Gold " + auth, IsClaimGroup = true }, "example");
CEBadge silver = badges.Save(auth, null, new CEBadge { Name = "Silver " + auth }, "example");

foreach (CEBadge b in badges.GetAll(auth)) Console.WriteLine("badge " + b.BadgeID + " " + b.Name + (b.IsClaimGroup ? " (claim group)" : ""));
foreach (CEBadge b in badges.GetSearch(auth, "gold " + auth, 0, 0)) Console.WriteLine("search 'gold': " + b.Name);

badges.Delete(auth, null, silver);
Console.WriteLine("after delete: " + badges.GetSearch(auth, " " + auth, 0, 0).Count + " badge(s) of this run left");
foreach (CEArchive a in new CSArchive().GetSearch(auth, "Silver " + auth, 0, 0)) Console.WriteLine("archive " + a.EntityType + " '" + a.Comment + "' by " + a.Username);
