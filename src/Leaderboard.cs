/*
 * Keeps a local high-score table for one leaderboard id, stored as a CSV file under the persistent
 * data path, sorted highest first and capped at maxEntries. Load must run first, because it sets
 * the id and file path that Save, AddScore and UpdateNetworkScore use. AddScore adds a score only
 * if it qualifies, then trims the list, saves it and offers the top entry to the social service.
 * The submission callback marks that entry and saves again. isRecent is never written to the file,
 * so it lasts only for the session.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;

public class Leaderboard  {

    string m_id;
    string m_filename;

    public int maxEntries = 5;

    public class Entry : IComparable {
        public string name;
        public float score;
        public int rank;
        public bool isSubmitted;
        public bool isRecent;

        /// <summary>
        /// Orders entries by descending score: this at 10 against e at 20 returns 1, so this goes
        /// after e and List.Sort puts the best score at index 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            Entry e = obj as Entry;
            if (e == null) return 1;
            else if (e.score > score) return 1;
            else if (e.score < score) return -1;
            else return 0;
        }
    }

    List<Entry> m_entries = new List<Entry>();

    // =================================

    public string Id {
        get { return m_id; }
    }

    public List<Entry> Entries {
        get { return m_entries; }
    }

    public float BestScore {
        // Relies on the list being sorted, so index 0 is the best; an empty table reports 0.
        get { return m_entries.Count > 0 ? m_entries[0].score : 0; }
    }

    // =================================

    public void Load(string leaderboardId) {

        m_id = leaderboardId;
        m_entries.Clear();

        // With no id the table stays empty and no file is read.
        if (string.IsNullOrEmpty(leaderboardId)) {
            Debug.LogWarning("No leaderboard id to load");
            return;
        }

        m_filename = Path.Combine(Application.persistentDataPath, leaderboardId + ".txt");

        // Columns are read in the order Save writes them: name, score, rank, then the submitted
        // flag as 0 or 1.
        using(CSVReader reader = new CSVReader(m_filename, true)) {

            while(reader.NextRow()) {
                string name = reader.ReadString();
                float score = reader.ReadFloat();
                int rank = reader.ReadInt();
                bool isSubmitted = reader.ReadInt() != 0;
                m_entries.Add(new Entry { name = name, score = score, rank = rank, isSubmitted = isSubmitted });
            }
        }

        Sort();
    }

    public void Save() {

        // Each call rewrites the whole file from the in-memory list.
        using(CSVWriter writer = new CSVWriter(m_filename, new string[] { "name", "score" })) {

            foreach(Leaderboard.Entry e in m_entries) {
                writer.WriteString(e.name);
                writer.WriteFloat(e.score);
                writer.WriteInt(e.rank);
                writer.WriteInt(e.isSubmitted ? 1 : 0);
                writer.EndRow();
            }
        }
    }

    public void ClearRecent() {
        foreach(Entry e in m_entries) {
            e.isRecent = false;
        }
    }

    public Entry AddScore(string name, float score, int rank) {

        if (IsHighScore(score)) {

            Entry e = new Entry { name = name, score = score, rank = rank, isRecent = true };
            m_entries.Add(e);
            Sort();
            if (m_entries.Count > maxEntries) {
                // With maxEntries 5 and six entries after the add, RemoveRange(5, 1) drops the
                // lowest score.
                m_entries.RemoveRange(maxEntries, m_entries.Count - maxEntries);
            }
            Save();

            UpdateNetworkScore();

            return e;
        }

        return null;
    }

    public void UpdateNetworkScore() {

        // When no user is signed in, isSubmitted stays false, so a later call sends the score.
        if (Social.localUser.authenticated) {

            // submit best score
            if (m_entries.Count > 0) {

                Entry e = m_entries[0];

                if (!e.isSubmitted) {
                    // Only the top entry is sent, floored to whole points: 1234.9 goes as 1234.
                    // The callback holds e itself, so it flags that entry even after a re-sort, and
                    // only when it was sent, so a failed submission is sent again later.
                    SocialManager.Instance.SubmitScore(m_id, Mathf.FloorToInt(e.score), delegate(bool success) {
                        e.isSubmitted = success;
                        Save();
                    });
                }
            }
        }
    }

    public bool IsHighScore(float score) {

        // While the table has room, any score qualifies, even 0. Once it is full, the sorted order
        // means this only has to beat the lowest kept score: with 50, 40, 30, 20, 10, a 15
        // qualifies and a 10 does not.
        if (maxEntries > m_entries.Count) return true;

        for(int i = 0; i < maxEntries; i++) {
            if (score > m_entries[i].score) return true;
        }

        return false;
    }

    public void Reset() {
        // Saving right away also empties the file on disk.
        m_entries.Clear();
        Save();
    }

    // private ==========================

    void Sort() {
        m_entries.Sort();
    }
}
