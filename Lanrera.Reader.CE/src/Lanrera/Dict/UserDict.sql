-- The user dictionary's tables, created in an empty database file by UserDict.Init.
CREATE TABLE IF NOT EXISTS Entries (
    EntryID INTEGER PRIMARY KEY AUTOINCREMENT,
    Traditional TEXT NOT NULL,
    Simplified TEXT NOT NULL,
    Pinyin TEXT NOT NULL DEFAULT '',
    Definition TEXT NOT NULL DEFAULT '',
    MatchCount INTEGER NOT NULL DEFAULT 0,
    HSK INTEGER NOT NULL DEFAULT 0,
    IsAdult BOOLEAN NOT NULL DEFAULT 0,
    Replacement TEXT NOT NULL DEFAULT '',
    BigramFreq INTEGER NOT NULL DEFAULT 0,
    MutualInfo DOUBLE NOT NULL DEFAULT 0
);
CREATE INDEX IF NOT EXISTS EntriesSimplified ON Entries (Simplified);
CREATE INDEX IF NOT EXISTS EntriesTraditional ON Entries (Traditional);
CREATE TABLE IF NOT EXISTS Favorites (
    Term TEXT PRIMARY KEY,
    Starred DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS History (
    Term TEXT PRIMARY KEY,
    TimesSeen INTEGER NOT NULL DEFAULT 0,
    FirstSeen DATETIME NOT NULL,
    LastSeen DATETIME NOT NULL
);
